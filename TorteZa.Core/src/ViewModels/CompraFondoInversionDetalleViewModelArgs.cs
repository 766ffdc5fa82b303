/*
 * Input values for a fund purchase step: transaction id, operation id and the purchase item.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionDetalleViewModelArgs : BaseViewModelArgs
    {
        public string TransactionID { get; set; }
        public Guid IdOperacion { get; set; }
        public FondoInversionOperacionItemViewModel CompraFondo { get; set; }
    }
}
