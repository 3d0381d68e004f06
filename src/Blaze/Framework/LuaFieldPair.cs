namespace Blaze.Framework
{
    /// <summary>
    /// A field that LuaData gives to Lua: its key, and its value as an object, a string or a number.
    /// </summary>
    [System.Serializable]
    public class LuaFieldPair
    {
        public string K;
        public UnityEngine.Object V;
        public string V1;
        public float V2;
        public LuaFieldType T;
    }
}
