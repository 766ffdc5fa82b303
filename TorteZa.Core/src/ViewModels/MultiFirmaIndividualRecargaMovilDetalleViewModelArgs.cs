/*
 * Defines a navigation argument whose only member is a settable FirmaPendiente property carrying
 * one FirmasPendientesItemViewModel pending-signature row.
 */
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualRecargaMovilDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
