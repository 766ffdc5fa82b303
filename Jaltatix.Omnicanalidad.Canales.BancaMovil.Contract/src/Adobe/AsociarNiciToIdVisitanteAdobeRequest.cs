/*
 * Request payload carrying a visitor identifier and its metadata blob, both as plain settable
 * strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe
{
    public class AsociarNiciToIdVisitanteAdobeRequest
    {
        #region Propiedades
        public string IdVisitante { get; set; }
        public string BlobMetadata { get; set; }
        #endregion
    }
}
