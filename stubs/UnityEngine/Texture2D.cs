// Stand-in for Unity's UnityEngine.Texture2D: pixels kept in memory.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        private Color32[] mPixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            mPixels = new Color32[width * height];
        }

        public int width { get; private set; }

        public int height { get; private set; }

        public Color32[] GetPixels32()
        {
            return (Color32[])mPixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            mPixels = (Color32[])colors.Clone();
        }

        /// <summary>
        /// Empty here; Unity's Apply uploads the set pixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }
    }
}
