// Stand-in for the Unity UI's Text.
namespace UnityEngine.UI
{
    public sealed class Text : Graphic
    {
        [SerializeField]
        private string m_Text = string.Empty;
        [SerializeField]
        private int m_FontSize = 14;
        [SerializeField]
        private float m_LineSpacing = 1f;

        public string text
        {
            get { return m_Text; }
            // Keeps null, while Unity's Text stores an empty string instead.
            set { m_Text = value; }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public float lineSpacing
        {
            get { return m_LineSpacing; }
            set { m_LineSpacing = value; }
        }
    }
}
