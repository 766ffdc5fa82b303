/*
 * Navigation argument holding the selected account's IBAN, which only code inside the same
 * assembly can set.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class NuevoCertificadoCuentaViewModelArgs : BaseViewModelArgs
    {
        public string IbanCuentaSeleccionada { get; internal set; }
    }
}
