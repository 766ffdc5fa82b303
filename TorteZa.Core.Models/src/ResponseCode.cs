namespace TorteZa.Core.Models
{
    /// <summary>
    /// Status code of a failed call to the stock market information service, taken as the number
    /// it answers with.
    /// </summary>
    public enum ResponseCode
    {
    }
}
