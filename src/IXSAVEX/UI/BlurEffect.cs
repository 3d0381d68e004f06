/*
 * Tints the blurred screen capture: each pixel is multiplied by a colour that moves from white
 * toward Tint as Strength approaches MaxStrength.
 */
using UnityEngine;
using Blaze.FX;

namespace IXSAVEX.UI
{
    public class BlurEffect : ScreenBlurStaticEffect
    {
        public Color Tint = new Color(0.7f, 0.7f,0.7f,1f);

        protected override void OnPostProcess(Color32[] pixels)
        {
            // Example: with Strength/MaxStrength 0.5 and the default tint 0.7, each RGB channel is
            // scaled by 0.85. Alpha stays at 1.
            Color c = Color.Lerp(Color.white, Tint, this.Strength / this.MaxStrength);

            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = (Color32)((Color)pixels[i] * c);
            }
        }

    }
}
