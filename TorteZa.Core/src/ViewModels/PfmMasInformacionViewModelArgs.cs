/*
 * Input for the movement detail screen: the movement, its account number or IBAN (the IBAN takes
 * precedence), the product alias and the product type.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
	public class PfmMasInformacionViewModelArgs
	{
		public Movimiento Movimiento { get; set; }
        public string NumeroCuenta { get; set; }
        public string IbanProductoAsociado { get; set; }
        public string AliasProductoAsociado { get; set; }
        public TipoProducto TipoProducto { get; set; }
	}
}
