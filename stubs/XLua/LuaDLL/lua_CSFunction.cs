// Stand-in for XLua's LuaDLL.lua_CSFunction: a C# function that Lua calls on its lua_State.
namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(System.IntPtr L);
}
