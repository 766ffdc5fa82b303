/*
 * Request to finalise the signing of Mifid documents, adding the signature operation type as a
 * free string to the base finalise request.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class FinalizarFirmaDocumentosMifidRequest : FinalizarOperacionRequest
    {
        #region Propiedades

        /// <summary>
        /// Tipo de operación firma
        /// </summary>
        public string TipoOperacion { get; set; }
        #endregion Propiedades
    }
}
