// Stand-in for Unity's UnityEngine.UI.ColorBlock: a Selectable's colours by state.
namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor { get; set; }

        public Color pressedColor { get; set; }

        public Color disabledColor { get; set; }
    }
}
