// Stand-in for the Unity engine's Sprite: a placeholder image, named after its file, with the size
// that the PNG header gives.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        internal Sprite(string name, byte[] png)
        {
            this.name = name;
            int width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
            int height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
            rect = new Rect(0f, 0f, width, height);
        }

        public Rect rect { get; private set; }
    }
}
