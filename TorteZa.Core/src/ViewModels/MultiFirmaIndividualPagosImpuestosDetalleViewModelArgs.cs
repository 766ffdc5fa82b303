/*
 * Holds the navigation argument for a signature detail screen: one pending signature item,
 * FirmaPendiente.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using Refit;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualPagosImpuestosDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
