// Stand-in for XLua's LuaTable: a Lua table held by a registry reference.
using System;
using KeraLua;

namespace XLua
{
    /// <summary>
    /// The registry reference is never released in this stub, while XLua's LuaTable frees it when
    /// disposed.
    /// </summary>
    public class LuaTable
    {
        private readonly LuaEnv mEnv;

        internal LuaTable(int reference, LuaEnv env)
        {
            Ref = reference;
            mEnv = env;
        }

        internal int Ref { get; private set; }

        public T Get<T>(string key)
        {
            KeraLua.Lua L = mEnv.L;
            L.RawGetInteger(LuaRegistry.Index, Ref);
            L.GetField(-1, key);
            object value = mEnv.translator.GetObject(L.Handle, -1, typeof(T));
            L.Pop(2);
            if (value == null)
            {
                return default(T);
            }
            return value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T));
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            KeraLua.Lua L = mEnv.L;
            L.RawGetInteger(LuaRegistry.Index, Ref);
            mEnv.translator.Push(L.Handle, key);
            mEnv.translator.Push(L.Handle, value);
            L.SetTable(-3);
            L.Pop(1);
        }
    }
}
