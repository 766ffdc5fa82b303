/*
 * Navigation arguments that add only the shared DatosSeguroAutoItemViewModel to BaseViewModelArgs,
 * the same single property that the other simulation step argument classes carry.
 */
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using MvvmCross.Views;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosAseguradoraActualViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }
}
