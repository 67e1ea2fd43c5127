// Stand-in for the Unity UI's Button: onClick runs its listeners when the button is clicked.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public sealed class Button : MonoBehaviour
    {
        private readonly UnityEvent m_OnClick = new UnityEvent();

        public UnityEvent onClick
        {
            get { return m_OnClick; }
        }

        public SpriteState spriteState { get; set; }
    }
}
