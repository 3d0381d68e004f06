/*
 * Captures the screen on every enable, box-blurs it by a whole-pixel radius and keeps the result
 * as Texture; the subclass's OnPostProcess edits the blurred pixels in place before they are
 * written back into the captured texture.
 */
using System;
using UnityEngine;

namespace Blaze.FX
{
    /// <summary>
    /// When enabled, captures the screen once, blurs it by Strength and keeps it as a still Texture.
    /// </summary>
    public abstract class ScreenBlurStaticEffect : MonoBehaviour
    {
        // the blur's radius in pixels, up to MaxStrength
        public float Strength = 2f;
        public float MaxStrength = 4f;

        public Texture2D Texture { get; private set; }

        protected void OnEnable()
        {
            Texture2D screen = ScreenCapture.CaptureScreenshotAsTexture();
            // Strength 2.6 gives radius 3; Math.Round sends halves to even, so 2.5 gives 2, and
            // radius 0 leaves the pixels unchanged.
            int radius = (int)Math.Round(Math.Min(Strength, MaxStrength));
            Color32[] pixels = blur(screen.GetPixels32(), screen.width, screen.height, radius);
            OnPostProcess(pixels);
            screen.SetPixels32(pixels);
            screen.Apply();
            Texture = screen;
        }

        protected abstract void OnPostProcess(Color32[] pixels);

        /// <summary>
        /// Averages the clipped square of side 2 * radius + 1 around each pixel into a new array,
        /// so every sum reads original pixels: with radius 2, a white corner pixel on black becomes
        /// 255 / 9 = 28.3, stored as 28.
        /// </summary>
        private static Color32[] blur(Color32[] pixels, int width, int height, int radius)
        {
            Color32[] result = new Color32[pixels.Length];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    float r = 0, g = 0, b = 0, a = 0;
                    int count = 0;
                    for (int j = Math.Max(0, y - radius); j <= Math.Min(height - 1, y + radius); j++)
                    {
                        for (int i = Math.Max(0, x - radius); i <= Math.Min(width - 1, x + radius); i++)
                        {
                            Color32 p = pixels[j * width + i];
                            r += p.r;
                            g += p.g;
                            b += p.b;
                            a += p.a;
                            count++;
                        }
                    }
                    // Adding 0.5 rounds to nearest before the cast truncates.
                    result[y * width + x] = new Color32((byte)(r / count + 0.5f), (byte)(g / count + 0.5f), (byte)(b / count + 0.5f), (byte)(a / count + 0.5f));
                }
            }
            return result;
        }
    }
}
