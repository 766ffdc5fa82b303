/*
 * Navigation argument holder with a single property, FirmaPendiente, which carries the selected
 * pending-signature item to the view model that receives these arguments.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
