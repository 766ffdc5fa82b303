/*
 * Cancellation result with an error code and text, a boolean outcome, and identifiers for the
 * end-to-end transaction, the original transaction and the originally assigned reference.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class AnularSolicitudPagoBizumResponse : BaseApiResponse
    {
        #region Propiedades

        public string CodigoError { get; set; }

        public string TextoError { get; set; }

        /// <summary>
        /// A plain bool, so it reads false when it is never set, which matches the failure reading.
        /// </summary>
        public bool Resultado { get; set; }

        public string IdTransaccionExtremoAExtremo { get; set; }

        /// <summary>
        /// o cramos <RllgIdOrgnlTx><PrvrRfrncId>
        /// </summary>
        public string IdTransaccionOriginal { get; set; }

        public string ReferenciaOperacionAsignadaOriginal { get; set; }


        #endregion
    }
}
