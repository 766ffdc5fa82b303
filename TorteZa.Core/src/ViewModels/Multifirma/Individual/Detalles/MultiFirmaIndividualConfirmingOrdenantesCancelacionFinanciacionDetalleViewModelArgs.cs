/*
 * Navigation argument for the detail screen of a confirming payers financing cancellation; it
 * carries only the pending signature item.
 */
using Duende.IdentityModel.Client;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Multifirma.Info;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using static TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels.Multifirma.Individual.Detalles
{
    public class MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModelArgs
    {
        /// <summary>
        /// The pending item whose operation the detail screen loads.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
