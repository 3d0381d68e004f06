namespace Blaze.Framework
{
    /// <summary>
    /// What a LuaFieldPair's object is: a GameObject in the scene, or an asset.
    /// </summary>
    public enum LuaFieldType
    {
        GameObject,
        Asset,
    }
}
