/*
 * Returns the signing Url that continues a cancellation; Mensaje and Error are declared here, in a
 * region named BaseApiResponse, instead of being inherited.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class ContinuarAnulacionPagoTasasTributosRecibosResponse
    {
        public string UrlFirma { get; set; }

        #region BaseApiResponse

        public string Mensaje { get; set; }
        public bool Error { get; set; }

        #endregion
    }
}
