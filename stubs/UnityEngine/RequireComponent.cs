// Stand-in for Unity's UnityEngine.RequireComponent: names the component a script needs beside it.
namespace UnityEngine
{
    public class RequireComponent : System.Attribute
    {
        public RequireComponent(System.Type requiredComponent)
        {
        }
    }
}
