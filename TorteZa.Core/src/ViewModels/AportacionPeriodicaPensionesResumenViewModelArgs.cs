/*
 * Declares the summary screen's input: the periodic contribution data, whose setter only this
 * assembly can use, and the simulation response. The confirmation screen fills it from its own
 * input.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class AportacionPeriodicaPensionesResumenViewModelArgs : BaseViewModelArgs
    {
        public AportacionPeriodicaPlanPensionesItemViewModel DatosAportacionPeriodica { get; internal set; }
        public SimularAltaAportacionPeriodicaResponse SimularAltaAportacionPeriodicaResponse { get; set; }
    }
}
