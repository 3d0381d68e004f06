// Stand-in for Unity's UnityEngine.Rect: the scripts read only its size.
namespace UnityEngine
{
    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public float width { get; set; }

        public float height { get; set; }
    }
}
