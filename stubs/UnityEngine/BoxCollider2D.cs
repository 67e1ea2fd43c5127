// Stand-in for the Unity engine's BoxCollider2D: a box of the given size around its object's
// world position, scaled with it.
namespace UnityEngine
{
    public sealed class BoxCollider2D : Collider2D
    {
        [SerializeField]
        private Vector2 m_Size = new Vector2(1f, 1f);

        public Vector2 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        internal override Rect WorldBox()
        {
            Vector3 center = transform.position;
            Vector3 scale = transform.lossyScale;
            float width = System.Math.Abs(m_Size.x * scale.x);
            float height = System.Math.Abs(m_Size.y * scale.y);
            return new Rect(center.x - width / 2f, center.y - height / 2f, width, height);
        }
    }
}
