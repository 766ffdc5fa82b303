/*
 * Carries the movement, account, operation and associated-product data handed to the
 * transaction-detail screen.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class PfmDetalleTransaccionViewModelArgs : BaseViewModelArgs
    {
        public Movimiento Movimiento { get; set; }
        public int TransaccionId { get; set; }
        public string NumeroCuenta { get; set; }
        public string NumeroOperacion { get; set; }
        public string MovimientoPfmId { get; set; }
        /// <summary>
        /// True only when both the operation number and the account number are non-empty.
        /// </summary>
        public bool EsTalvotixDirecto => !string.IsNullOrEmpty(NumeroOperacion) && !string.IsNullOrEmpty(NumeroCuenta);
        public string ProductoJson { get; set; }
        public string IbanProductoAsociado {get;set;}
        public string AliasProductoAsociado {get;set;}
        public TipoProducto TipoProducto { get; set; }
        
    }
}
