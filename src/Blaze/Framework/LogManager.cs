using Blaze.Framework.Logging;

namespace Blaze.Framework
{
    public static class LogManager
    {
        /// <summary>
        /// The logger that names type in each message.
        /// </summary>
        public static Logger GetLogger(System.Type type)
        {
            return new Logger(type);
        }
    }
}
