namespace TorteZa.Core.Models
{
    /// <summary>
    /// Why a call to the bank could not be completed.
    /// </summary>
    public enum ConnStatus
    {
        NoConnection,
        NoApiResponse,
        ErrorFileDownload,
        GenericError
    }
}
