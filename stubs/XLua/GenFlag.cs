// Stand-in for XLua's GenFlag: how the code generator treats a type.
namespace XLua
{
    public enum GenFlag
    {
        No = 0,
    }
}
