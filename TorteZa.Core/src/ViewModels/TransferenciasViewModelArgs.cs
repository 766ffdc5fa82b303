/*
 * Carries navigation arguments for the transfers screen: a preselected account, a product type,
 * and autocomplete fields.
 */
namespace TorteZa.Core.ViewModels
{
    public class TransferenciasViewModelArgs : BaseViewModelArgs
    {
        public string CuentaPreseleccionada { get; set; }

        public int TipoProducto { get; set; }

        public AutoCompletarTransferenciaParameters CamposAutoCompletarTransferencia { get; set; }
    }
}
