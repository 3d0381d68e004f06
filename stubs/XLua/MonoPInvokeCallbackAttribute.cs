// Stand-in for XLua's MonoPInvokeCallbackAttribute: marks a method that native code calls back.
namespace XLua
{
    public class MonoPInvokeCallbackAttribute : System.Attribute
    {
        public MonoPInvokeCallbackAttribute(System.Type type)
        {
        }
    }
}
