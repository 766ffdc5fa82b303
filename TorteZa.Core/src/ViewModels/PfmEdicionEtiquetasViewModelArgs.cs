/*
 * Carries a movement, the selected transaction id, and the account, operation and product data
 * used when editing a transaction's tags.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
	public class PfmEdicionEtiquetasViewModelArgs
	{
		public Movimiento Movimiento { get; set; }
		public int TransaccionId { get; set; }
		public string NumeroCuenta { get; set; }
		public string NumeroOperacion { get; set; }
        public string MovimientoPfmId { get; set; }

        /// <summary>
        /// True only when both the operation number and the account number are non-empty; null and
        /// "" both count as missing.
        /// </summary>
        public bool EsTalvotixDirecto => !string.IsNullOrEmpty(NumeroOperacion) && !string.IsNullOrEmpty(NumeroCuenta);
        public string ProductoJson { get; set; }
    }
}
