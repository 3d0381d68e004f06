// Stand-in for Unity's UnityEngine.UI.GridLayoutGroup: the size of its cells and the space between them.
namespace UnityEngine.UI
{
    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);

        public Vector2 spacing { get; set; }
    }
}
