namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Start of the tax payment, opened from the operations with the selected account. Its view
    /// keeps the account and tax sections' expanded state here.
    /// </summary>
    public class PagoImpuestosViewModel : BaseViewModel<PagoImpuestosViewModelArgs>
    {
        private bool _cuentasExpanded;
        public bool CuentasExpanded
        {
            get => _cuentasExpanded;
            set => SetProperty(ref _cuentasExpanded, value);
        }

        private bool _impuestoExpanded;
        public bool ImpuestoExpanded
        {
            get => _impuestoExpanded;
            set => SetProperty(ref _impuestoExpanded, value);
        }
    }
}
