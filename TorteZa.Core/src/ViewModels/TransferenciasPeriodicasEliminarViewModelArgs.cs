namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments of the delete screen: the order picked in the list and the account it
    /// was listed under.
    /// </summary>
    public class TransferenciasPeriodicasEliminarViewModelArgs : BaseViewModelArgs
    {
        public TransferenciaPeriodicaListItemViewModel Orden { get; set; }
        public string NombreCuentaSeleccionada { get; set; }
        public string IbanCuentaSeleccionada { get; set; }
    }
}
