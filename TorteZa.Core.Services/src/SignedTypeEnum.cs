namespace TorteZa.Core.Services
{
    /// <summary>
    /// How a request to the web API is signed; NONE sends it unsigned.
    /// </summary>
    public enum SignedTypeEnum
    {
        NONE
    }
}
