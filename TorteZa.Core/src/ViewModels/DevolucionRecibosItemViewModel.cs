/*
 * Holds one paid-receipt row for the receipt-return list: its number, operation date text, issuer,
 * amount and whether it can be refunded, each raising change notification through SetProperty.
 * IsSelected is cleared on every row and then set on the tapped one by the list screen, so only
 * that row shows as selected.
 */
namespace TorteZa.Core.ViewModels
{
    public class DevolucionRecibosItemViewModel : ParcialBaseViewModel
    {
        #region Private members
        private string _numeroRecibo;
        private string _fechaOperacion;
        private string _ordenante;
        private AmountViewModel _importe;
        private bool _esReembolsable;
        #endregion

        #region Bindings
        public string NumeroRecibo { get => _numeroRecibo; set => SetProperty(ref _numeroRecibo, value); }
        public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }
        public string Ordenante { get => _ordenante; set => SetProperty(ref _ordenante, value); }
        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }
        /// <summary>
        /// Decides later whether returning this receipt goes to the detail step or to the
        /// not-refundable error screen.
        /// </summary>
        public bool EsReembolsable { get => _esReembolsable; set => SetProperty(ref _esReembolsable, value); }
        #endregion

        #region Groop around
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }
        #endregion

    }
}
