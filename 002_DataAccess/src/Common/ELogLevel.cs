/*
 * Lists the severity levels that callers pass to CLogger.WriteLog.
 */
namespace Common
{
    public enum ELogLevel
    {
        DEBUG = 1,
        ERROR = 2,
        FATAL = 3,
        INFO = 4,
        WARN = 5
    }
}
