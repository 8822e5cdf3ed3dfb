namespace DebugLog
{
    public enum LogLevel
    {
        INFO,
        WARNING,
        ERROR,
        HIGHLIGHT
    }
}
