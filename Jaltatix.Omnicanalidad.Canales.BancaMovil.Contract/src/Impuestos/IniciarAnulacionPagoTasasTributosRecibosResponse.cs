/*
 * Starts a cancellation, returning the signing Url and the new cancellation id, which is a string
 * although the other ids here are Guid.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class IniciarAnulacionPagoTasasTributosRecibosResponse
    {
        public string UrlFirma { get; set; }

        public string IdOperacionAnulacion { get; set; }

        #region BaseApiResponse

        public string Mensaje { get; set; }
        public bool Error { get; set; }

        #endregion
    }
}
