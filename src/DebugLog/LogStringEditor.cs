/*
 * Static logging helpers that prefix the message with the tag in brackets. They route it to
 * Unity's log, warning or error output by level, or to a yellow rich-text log for highlights. The
 * shared disableLog flag silences all four entry points.
 */
using UnityEngine;
namespace DebugLog
{
    public class LogStringEditor : MonoBehaviour
    {
        public static bool disableLog = false;

        public static void Debug(string tag = null, string message = null)
        {
            if (!disableLog)
            {
                DoLog(LogLevel.INFO, message, tag);
            }
        }

        public static void Warning(string tag = null, string message = null)
        {

            if (!disableLog)
            {
                DoLog(LogLevel.WARNING, message, tag);
            }
        }

        public static void Error(string tag = null, string message = null)
        {

            if (!disableLog)
            {
                DoLog(LogLevel.ERROR, message, tag);
            }
        }

        public static void Focus(string tag = null, string message = null)
        {

            if (!disableLog)
            {
                DoLog(LogLevel.HIGHLIGHT, message, tag);
            }
        }

        private static void DoLog(LogLevel logLevel, string message, string tag)
        {
            // Null arguments concatenate as empty text, so neither tag nor message needs a null
            // check.
            string text = "[" + tag + "] " + message;
            switch (logLevel)
            {
                case LogLevel.WARNING:
                    UnityEngine.Debug.LogWarning(text);
                    break;
                case LogLevel.ERROR:
                    UnityEngine.Debug.LogError(text);
                    break;
                case LogLevel.HIGHLIGHT:
                    // The color tag is Unity rich text, rendered in the Console; outputs without
                    // rich text show the raw tags.
                    UnityEngine.Debug.Log("<color=yellow>" + text + "</color>");
                    break;
                // INFO lands here, as would any level not listed above.
                default:
                    UnityEngine.Debug.Log(text);
                    break;
            }
        }
    }
}
