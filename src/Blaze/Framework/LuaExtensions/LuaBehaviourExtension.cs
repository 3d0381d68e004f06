using UnityEngine;

namespace Blaze.Framework.LuaExtensions
{
    public static class LuaBehaviourExtension
    {
        /// <summary>
        /// The LuaBehaviour on gameObject whose script is luaPath, or null.
        /// </summary>
        public static LuaBehaviour GetLuaBehaviour(this GameObject gameObject, string luaPath)
        {
            foreach (LuaBehaviour lua in gameObject.GetComponents<LuaBehaviour>())
            {
                if (lua.LuaPath == luaPath)
                {
                    return lua;
                }
            }
            return null;
        }
    }
}
