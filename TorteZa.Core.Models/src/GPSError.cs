namespace TorteZa.Core.Models
{
    /// <summary>
    /// Why the device location could not be read.
    /// </summary>
    public enum GPSError
    {
        UnableToGetLocationError,
        UnauthorizedError,
        DisabledError
    }
}
