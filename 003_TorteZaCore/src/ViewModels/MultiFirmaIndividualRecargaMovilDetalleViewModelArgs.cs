using TorteZa.Core.Controllers;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.ErrorHandlerService;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.FDP.Models;
using TorteZa.Core.Services.FDP.Builders;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.FDP;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperativaTransferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperativaRecargas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperativaPagosServicios.PagoTarjeta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperativaPagosServicios.PagoTerrestreEspana;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument carrying the pending-signature list item for a mobile top-up detail
    /// screen.
    /// </summary>
    public class MultiFirmaIndividualRecargaMovilDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
}
