/*
 * Carries the source goal, destination goal, amount, operation date and operation identifier to
 * the goal-transfer confirmation screen.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoMetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel MetaOrigen { get; set; }
        public MetaItemViewModel MetaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public string FechaOperacion { get; set; }
        public System.Guid IdOperacion { get; set; }
    }
}
