namespace Com.Eltevan.Xamarin.Models
{
    /// <summary>
    /// Members run from Debug up to Error, so Debug has the value zero.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }
}
