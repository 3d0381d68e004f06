// Stand-in for XLua's ObjectTranslator: hands values between C# and Lua. A C# object goes to
// Lua as a userdata that holds its index here; a lua_CSFunction as a Lua function.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;
using XLua.LuaDLL;

namespace XLua
{
    public class ObjectTranslator
    {
        private const string WRAPPER = @"local mark = ...
return function(f)
    return function(...)
        local r = table.pack(f(...))
        if r.n == 2 and r[1] == mark then error(r[2], 0) end
        return table.unpack(r, 1, r.n)
    end
end";

        private readonly List<object> mObjects = new List<object>();
        private readonly List<LuaFunction> mFunctions = new List<LuaFunction>();
        private readonly LuaEnv mEnv;
        private readonly int mWrapperRef;

        public ObjectTranslator(LuaEnv env, KeraLua.Lua L)
        {
            mEnv = env;
            L.LoadString(WRAPPER);
            L.PushLightUserData(IntPtr.Zero);
            L.Call(1, 1);
            mWrapperRef = L.Ref(LuaRegistry.Index);
        }

        public void Push(IntPtr L, object o)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            if (o == null)
            {
                lua.PushNil();
            }
            else if (o is string)
            {
                lua.PushString((string)o);
            }
            else if (o is LuaTable)
            {
                lua.RawGetInteger(LuaRegistry.Index, ((LuaTable)o).Ref);
            }
            else if (o is lua_CSFunction)
            {
                lua_CSFunction function = (lua_CSFunction)o;
                LuaFunction native = state => function(state);
                mFunctions.Add(native);
                lua.RawGetInteger(LuaRegistry.Index, mWrapperRef);
                lua.PushCFunction(native);
                lua.Call(1, 1);
            }
            else
            {
                // Numbers and booleans also land here as userdata, whereas XLua pushes them as Lua
                // values, and each push adds a fresh entry.
                Marshal.WriteInt32(lua.NewUserData(sizeof(int)), mObjects.Count);
                mObjects.Add(o);
            }
        }

        /// <summary>
        /// The type argument is ignored here, unlike XLua, which converts to it; booleans,
        /// functions and nil all give null.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            switch (lua.Type(index))
            {
                case LuaType.Number:
                    return lua.ToNumber(index);
                case LuaType.String:
                    return lua.ToString(index, false);
                case LuaType.Table:
                    lua.PushCopy(index);
                    return new LuaTable(lua.Ref(LuaRegistry.Index), mEnv);
                case LuaType.UserData:
                    return mObjects[Marshal.ReadInt32(lua.ToUserData(index))];
            }
            return null;
        }
    }
}
