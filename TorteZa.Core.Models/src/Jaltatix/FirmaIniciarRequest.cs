namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class FirmaIniciarRequest
    {
        public string UrlFirma { get; set; }
    }
}
