using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation payload for the sale detail and its signing: the simulated operation and the sale.
    /// </summary>
    public class VenderFondoInversionDetalleViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public FondoInversionOperacionItemViewModel VentaFondo { get; set; }
    }
}
