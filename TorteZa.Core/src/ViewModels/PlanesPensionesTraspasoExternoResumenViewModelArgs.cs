/*
 * Navigation argument type that extends BaseViewModelArgs with one settable property holding a
 * TraspasoExternoPensionesItemViewModel. It has no logic of its own.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoResumenViewModelArgs : BaseViewModelArgs
    {
        public TraspasoExternoPensionesItemViewModel DatosTraspasoExterno { get; set; }
       
    }
}
