// Stand-in for the Unity engine's Collider2D: an axis-aligned box in world space.
namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        internal abstract Rect WorldBox();

        internal bool Overlaps(Collider2D other)
        {
            Rect a = WorldBox();
            Rect b = other.WorldBox();
            return a.x < b.x + b.width && b.x < a.x + a.width && a.y < b.y + b.height && b.y < a.y + a.height;
        }
    }
}
