/*
 * Carries a single product identifier string as the argument object for the account detail view
 * model.
 */
namespace TorteZa.Core.ViewModels
{
    public class CuentaDetailViewModelArgs
    {
        public string ProductoId { get; set; }
    }
}
