/*
 * Input arguments for ApagarEncenderTarjetaFirma: the selected card and a requested EnumOperatoria
 * value for Cajeros, Internet and ComerciosElectronicos. These are the same four values as the
 * confirmation screen's arguments.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class ApagarEncenderTarjetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public EnumOperatoriaCajeroServiceResponse OperarEnCajeros { get; set; }
        public EnumOperatoriaInternetServiceResponse OperarEnInternet { get; set; }
        public EnumOperatoriaComercioServiceResponse OperarEnComerciosElectronicos { get; set; }
    }
}
