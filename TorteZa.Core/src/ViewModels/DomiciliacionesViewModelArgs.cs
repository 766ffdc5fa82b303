/*
 * Navigation arguments that add a single account string to the base arguments.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class DomiciliacionesViewModelArgs : BaseViewModelArgs
    {
        public string Cuenta { get; set; }
    }
}
