// Stand-in for the Unity engine's Touch: one finger on the screen.
namespace UnityEngine
{
    public struct Touch
    {
        public Touch(int fingerId, TouchPhase phase, Vector2 position)
        {
            this.fingerId = fingerId;
            this.phase = phase;
            this.position = position;
        }

        public int fingerId { get; }
        public TouchPhase phase { get; }
        public Vector2 position { get; }
    }
}
