// Stand-in for the Unity engine's Canvas: the root of the UI.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }
}
