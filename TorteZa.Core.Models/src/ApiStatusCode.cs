namespace TorteZa.Core.Models
{
    /// <summary>
    /// HTTP status code of a failed call to the bank's API; the values are the HTTP codes.
    /// </summary>
    public enum ApiStatusCode
    {
        InternalServerError = 500
    }
}
