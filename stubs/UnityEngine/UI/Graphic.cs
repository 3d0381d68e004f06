// Stand-in for Unity's UnityEngine.UI.Graphic: a drawn UI element and its colour.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }
}
