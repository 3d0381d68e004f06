// Stand-in for Unity's UnityEngine.ScreenCapture: nothing renders here, so the screen is a
// texture that the host paints, and a capture is a copy of it.
namespace UnityEngine
{
    public static class ScreenCapture
    {
        public static readonly Texture2D Screen = new Texture2D(8, 8);

        public static Texture2D CaptureScreenshotAsTexture()
        {
            Texture2D texture = new Texture2D(Screen.width, Screen.height);
            texture.SetPixels32(Screen.GetPixels32());
            return texture;
        }
    }
}
