// Stand-in for XLua's LuaCallCSharpAttribute: marks a type that Lua calls; here a marker only.
namespace XLua
{
    public class LuaCallCSharpAttribute : System.Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
        }
    }
}
