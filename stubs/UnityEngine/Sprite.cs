// Stand-in for Unity's UnityEngine.Sprite: its rect, and the vertices set by OverrideGeometry, read back as a copy.
namespace UnityEngine
{
    public class Sprite : Object
    {
        private Vector2[] mVertices;

        public Rect rect { get; private set; }

        public Rect textureRect { get { return rect; } }

        public float pixelsPerUnit { get; private set; }

        public Vector2[] vertices { get { return (Vector2[])mVertices.Clone(); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { rect = rect, pixelsPerUnit = pixelsPerUnit };
        }

        public void OverrideGeometry(Vector2[] vertices, ushort[] triangles)
        {
            mVertices = (Vector2[])vertices.Clone();
        }
    }
}
