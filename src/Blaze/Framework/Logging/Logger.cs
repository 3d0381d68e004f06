using UnityEngine;

namespace Blaze.Framework.Logging
{
    /// <summary>
    /// Logs the messages of one type through Debug.LogError, the type named before each.
    /// </summary>
    public class Logger
    {
        private readonly System.Type mType;

        public Logger(System.Type type)
        {
            mType = type;
        }

        public void Error(object message)
        {
            Debug.LogError(string.Format("[{0}] {1}", mType.Name, message));
        }
    }
}
