using TorteZa.Core.Managers.Base;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Flats;
using TorteZa.Core.ReceiveMessages;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Refit;
using static TorteZa.Core.Extensions.HtmlClearExtension;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the contract step, carrying the selected insurance data chosen earlier in the
    /// flow.
    /// </summary>
    public class ContratacionSegurosVidaAppContratarViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
    }
}
