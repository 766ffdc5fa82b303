/*
 * Input for the withdrawal detail screen: the completed send form plus a Title string supplied by
 * the caller.
 */
using MvvmCross.Commands;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using AdobeDataLayerConstants = TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashSacarEfectivoDetalleViewModelArgs: BaseViewModelArgs
    {
        public CorreosCashFormularioEnvio Formulario { get; set; }
        public string Title { get; set; }
    }
}
