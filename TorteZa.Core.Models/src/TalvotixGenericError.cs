namespace TorteZa.Core.Models
{
    /// <summary>
    /// Kind of a generic app error carried by TorteZaException.
    /// </summary>
    public enum TalvotixGenericError
    {
    }
}
