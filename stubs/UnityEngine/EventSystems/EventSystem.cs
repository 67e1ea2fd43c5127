// Stand-in for the Unity UI's EventSystem. The host clicks buttons itself, so the pointer is never
// reported over a UI object and nothing is selected.
namespace UnityEngine.EventSystems
{
    public sealed class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        public GameObject currentSelectedGameObject
        {
            get { return null; }
        }

        private void Awake()
        {
            current = this;
        }

        public bool IsPointerOverGameObject()
        {
            return false;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }
    }
}
