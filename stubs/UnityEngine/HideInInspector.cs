// Stand-in for Unity's UnityEngine.HideInInspector: a marker for the editor.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
