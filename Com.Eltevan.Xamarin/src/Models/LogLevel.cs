/*
 * Upper-case levels with title-case aliases of equal value, so Debug equals DEBUG at 0.
 */
namespace Com.Eltevan.Xamarin.Models
{
    public enum LogLevel
    {
        DEBUG,
        INFO,
        WARNING,
        ERROR,
        Debug = DEBUG,
        Info = INFO,
        Warning = WARNING,
        Error = ERROR
    }
}
