/*
 * Carries one pending-signature item, FirmaPendiente, as the settable navigation argument for a
 * detail screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualComexDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
