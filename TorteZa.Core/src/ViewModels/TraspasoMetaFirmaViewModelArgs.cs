/*
 * Carries both goals, the amount, the operation date and the goal account's IBAN to the
 * goal-transfer signing step.
 */
namespace TorteZa.Core.ViewModels
{
    public class TraspasoMetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel MetaOrigen { get; set; }
        public MetaItemViewModel MetaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public string FechaOperacion { get; set; }

        public string IbanCuentaMeta { get; set; }
    }
}
