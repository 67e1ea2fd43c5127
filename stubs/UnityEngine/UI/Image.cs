// Stand-in for the Unity UI's Image: a sprite (or an override) drawn in its rectangle.
namespace UnityEngine.UI
{
    public sealed class Image : Graphic
    {
        [SerializeField]
        private Sprite m_Sprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Sprite overrideSprite { get; set; }

        public void SetNativeSize()
        {
            Sprite shown = overrideSprite != null ? overrideSprite : m_Sprite;
            if (shown != null && transform is RectTransform rect)
            {
                rect.sizeDelta = new Vector2(shown.rect.width, shown.rect.height);
            }
        }
    }
}
