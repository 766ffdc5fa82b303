/*
 * Returns a sequence of transactions for a split request, which names one transaction, a category
 * and a double amount.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    public class TransaccionDividirResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de transacciones creadas
        /// </summary>
        public IEnumerable<PfmTransaccion> Transacciones { get; set; }
    }
}
