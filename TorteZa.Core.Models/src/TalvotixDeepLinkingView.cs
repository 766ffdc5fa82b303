namespace TorteZa.Core.Models
{
    /// <summary>
    /// Screen that a deep link from the other app of the bank asks to open.
    /// </summary>
    public enum TalvotixDeepLinkingView
    {
        ResumenProductos,
        OlvidarClaveFirma,
        LoginFallido
    }
}
