/*
 * Response to starting the signing of Mifid documents, adding the operation type to the base
 * start-operation response.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class IniciarFirmaDocumentosMifidResponse : IniciarOperacionResponse
    {
        #region Propiedades

        /// <summary>
        /// Tipo Operacion
        /// </summary>
        public string TipoOperacion { get; set; }
        #endregion
    }
}
