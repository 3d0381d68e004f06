// Stand-in for XLua's LuaEnv: a Lua state (KeraLua, Lua 5.4) with its ObjectTranslator.
using System;
using KeraLua;

namespace XLua
{
    public class LuaEnv
    {
        internal readonly KeraLua.Lua L = new KeraLua.Lua();
        internal readonly ObjectTranslator translator;

        public LuaEnv()
        {
            translator = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L.Handle, translator);
            L.PushGlobalTable();
            Global = new LuaTable(L.Ref(LuaRegistry.Index), this);
        }

        public LuaTable Global { get; private set; }

        /// <summary>
        /// Runs a chunk and gives back what it returned; a Lua error is thrown as an Exception.
        /// </summary>
        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            int top = L.GetTop();
            if (L.LoadString(chunk, chunkName) != LuaStatus.OK || L.PCall(0, -1, 0) != LuaStatus.OK)
            {
                string error = L.ToString(-1, false);
                L.SetTop(top);
                throw new Exception(error);
            }
            object[] results = new object[L.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = translator.GetObject(L.Handle, top + i + 1, typeof(object));
            }
            L.SetTop(top);
            return results;
        }
    }
}
