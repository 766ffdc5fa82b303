using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation payload for the sale detail: the simulated operation and the sale it shows.
    /// </summary>
    public class VenderFondoInversionDetalleViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public FondoInversionOperacionItemViewModel VentaFondo { get; set; }
    }
}
