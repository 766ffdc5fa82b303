/*
 * Returns the single transaction named by IdTransaccion in the confirm request, after its category
 * is confirmed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    public class TransaccionCategoriaConfirmarResponse : BaseApiResponse
    {
        /// <summary>
        /// Transaccion
        /// </summary>
        public PfmTransaccion Transaccion { get; set; }
    }
}
