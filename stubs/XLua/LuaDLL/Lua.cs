// Stand-in for XLua's LuaDLL.Lua: the Lua C API on a lua_State, handed on to KeraLua.
using System;

namespace XLua.LuaDLL
{
    public static class Lua
    {
        public static int lua_gettop(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L).GetTop();
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            KeraLua.Lua.FromIntPtr(L).SetTop(newTop);
        }

        public static bool lua_isnumber(IntPtr L, int index)
        {
            return KeraLua.Lua.FromIntPtr(L).IsNumber(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return KeraLua.Lua.FromIntPtr(L).ToNumber(index);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            KeraLua.Lua.FromIntPtr(L).PushNumber(number);
        }

        /// <summary>
        /// .NET does not survive Lua's error jumping over C# frames: this returns an error mark and the
        /// message, which ObjectTranslator's wrapper around each C# function raises as a Lua error.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            lua.PushLightUserData(IntPtr.Zero);
            lua.PushString(message);
            return 2;
        }
    }
}
