namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class FirmaEjecutarRequest
    {
        public InputsFirma InputsFirma { get; set; }
        public AccionFirma Accion { get; set; }
        public string ClaveFirma { get; set; }
        public string ClaveSms { get; set; }
    }
}
