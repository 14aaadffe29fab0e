// Stand-in for the outside logging library Loglib (not available here): a small working replacement
// with only the members 005_Database calls.
namespace Loglib.LogWriter
{
    public enum LogType
    {
        Error,
        DebugWarning
    }
}
