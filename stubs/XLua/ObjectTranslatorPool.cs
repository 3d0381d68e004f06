// Stand-in for XLua's ObjectTranslatorPool: the ObjectTranslator of each Lua state.
using System;
using System.Collections.Generic;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        private readonly Dictionary<IntPtr, ObjectTranslator> mTranslators = new Dictionary<IntPtr, ObjectTranslator>();

        public static ObjectTranslatorPool Instance { get; } = new ObjectTranslatorPool();

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            mTranslators[L] = translator;
        }

        public ObjectTranslator Find(IntPtr L)
        {
            return mTranslators[KeraLua.Lua.FromIntPtr(L).MainThread.Handle];
        }
    }
}
