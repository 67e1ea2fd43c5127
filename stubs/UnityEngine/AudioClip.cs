// Stand-in for the Unity engine's AudioClip. No audio is shipped, so Resources never returns one.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length
        {
            get { return 0f; }
        }
    }
}
