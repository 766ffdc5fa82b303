using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation payload for the sale summary: the operation and the sale it shows.
    /// </summary>
    public class VenderFondoInversionResumenViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public FondoInversionOperacionItemViewModel VentaFondo { get; set; }
    }
}
