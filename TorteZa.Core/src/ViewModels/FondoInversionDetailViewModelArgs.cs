/*
 * Plain holder of settable properties with no logic or validation; each stays at its type default
 * until assigned.
 */
namespace TorteZa.Core.ViewModels
{
    public class FondoInversionDetailViewModelArgs
    {
        public string ClaveValor { get; set; }
        public string CodigoISIN { get; set; }
        public string NumCuenta { get; set; }
        public bool EsGestoraTalvotix { get; set; }
        public decimal SaldoParticipaciones { get; set; }
        /// <summary>
        /// Unlike the decimal balance above, this is an object reference and stays null unless a
        /// caller sets it.
        /// </summary>
        public AmountViewModel SaldoPatrimonial { get; set; }
    }
}
