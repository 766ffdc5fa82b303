/*
 * Extends BaseViewModelArgs with one settable Cuenta, a CuentasPlanPensionesItemViewModel.
 */
namespace TorteZa.Core.ViewModels
{
    public class CuentaPensionDetailViewModelArgs : BaseViewModelArgs
    {
        public CuentasPlanPensionesItemViewModel Cuenta { get; set; }
    }
}
