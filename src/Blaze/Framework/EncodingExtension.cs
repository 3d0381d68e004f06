using System.Text;

namespace Blaze.Framework
{
    /// <summary>
    /// The text encodings the game converts between.
    /// </summary>
    public static class EncodingExtension
    {
        public static readonly Encoding UTF8 = Encoding.UTF8;
        public static readonly Encoding GB2312;

        static EncodingExtension()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            GB2312 = Encoding.GetEncoding("GB2312");
        }
    }
}
