/*
 * Returns the affected transaction after a category change requested by transaction and category
 * Id.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    public class TransaccionCategoriaModificarResponse : BaseApiResponse
    {
        /// <summary>
        /// Transaccion
        /// </summary>
        public PfmTransaccion Transaccion { get; set; }
    }
}
