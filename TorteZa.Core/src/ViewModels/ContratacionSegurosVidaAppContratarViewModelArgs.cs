/*
 * Carries the selected insurance data into the contracting step of the wizard, together with
 * whatever the base argument class provides.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Refit;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppContratarViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
    }
}
