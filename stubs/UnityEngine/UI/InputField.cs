// Stand-in for the Unity UI's InputField: setting a new text fires onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public sealed class InputField : MonoBehaviour
    {
        [SerializeField]
        private string m_Text = string.Empty;
        private readonly UnityEvent<string> m_OnValueChanged = new UnityEvent<string>();

        public UnityEvent<string> onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public string text
        {
            get { return m_Text; }
            set
            {
                if (m_Text == value)
                {
                    return;
                }
                // Stores the value unchanged; Unity's also applies its character limit and
                // validation.
                m_Text = value;
                m_OnValueChanged.Invoke(value);
            }
        }
    }
}
