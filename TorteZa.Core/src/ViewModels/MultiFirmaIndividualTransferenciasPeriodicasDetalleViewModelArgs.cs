/*
 * Carries one pending-signature item in FirmaPendiente as navigation arguments, shaped like
 * MultiFirmaIndividualTransferenciasDetalleViewModelArgs, and has no behaviour of its own.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
