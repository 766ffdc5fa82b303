/*
 * Carries the source and destination goals, the amount and the goal account's IBAN into the
 * goal-transfer detail step.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoMetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel MetaOrigen { get; set; }
        public MetaItemViewModel MetaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public string IbanCuentaMeta { get; set; }
    }
}
