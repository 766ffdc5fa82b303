/*
 * Defines the entry arguments for tax payment, which carry only the selected account, stored as a
 * string.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class PagoImpuestosViewModelArgs : BaseViewModelArgs
    {
        public string CuentaSeleccionada { get; set; }
    }
}
