using UnityEngine;
using XLua;

namespace Blaze.Framework.LuaExtensions
{
    /// <summary>
    /// A component whose logic is the Lua script at LuaPath, as "GUI/Controls/ActiveOnFocus".
    /// </summary>
    public class LuaBehaviour : MonoBehaviour
    {
        private static LuaEnv s_LuaEnv;

        public string LuaPath;

        /// <summary>
        /// The game's one Lua environment.
        /// </summary>
        public static LuaEnv LuaEnv
        {
            get
            {
                if (s_LuaEnv == null)
                {
                    s_LuaEnv = new LuaEnv();
                }
                return s_LuaEnv;
            }
        }

        public LuaTable LuaTable { get; private set; }

        /// <summary>
        /// Runs the script through require the first time, and keeps the table that it returns.
        /// </summary>
        public void Initialize()
        {
            if (LuaTable == null)
            {
                LuaTable = LuaEnv.DoString(string.Format("return require('{0}')", LuaPath), LuaPath)[0] as LuaTable;
            }
        }
    }
}
