/*
 * Returns the signing Url that resumes a pending payment; Mensaje and Error are declared here
 * instead of being inherited from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class ContinuarPagoPendienteTasasTributosRecibosResponse
    {
        public string UrlFirma { get; set; }

        #region BaseApiResponse

        public string Mensaje { get; set; }
        public bool Error { get; set; }

        #endregion
    }
}
