/*
 * Holds the arguments for the periodic transfer edit screen: the selected order list item plus the
 * name and IBAN of the selected account.
 */
namespace TorteZa.Core.ViewModels
{
    #region TransferenciasPeriodicasEditarViewModelArgs

    public class TransferenciasPeriodicasEditarViewModelArgs : BaseViewModelArgs
    {
        public TransferenciaPeriodicaListItemViewModel Orden { get; set; }
        public string NombreCuentaSeleccionada { get; set; }
        public string IbanCuentaSeleccionada { get; set; }
    }

    #endregion
}
