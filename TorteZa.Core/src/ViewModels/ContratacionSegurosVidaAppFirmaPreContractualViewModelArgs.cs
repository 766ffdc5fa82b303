/*
 * Defines the arguments passed to the precontractual signing screen of the life-insurance flow.
 */
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppFirmaPreContractualViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The insurance data that screen works with.
        /// </summary>
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
    }
}
