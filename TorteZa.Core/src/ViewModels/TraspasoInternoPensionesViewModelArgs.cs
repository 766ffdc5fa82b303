/*
 * Arguments for a pension plan transfer screen, holding the selected account and the selected
 * pension plan, each as a plain string.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoInternoPensionesViewModelArgs : BaseViewModelArgs
    {
        public string CuentaSeleccionada { get; set; }
        public string PlanPensionesSeleccionado { get; set; }
    }


}
