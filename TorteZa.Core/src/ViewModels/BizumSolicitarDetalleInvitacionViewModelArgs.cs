/*
 * Carries the data for a Bizum request invitation detail step: the operation data together with
 * the request sent and the response received for the payment request.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class BizumSolicitarDetalleInvitacionViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
        public SolicitudPagoBizumResponse ResultSolicitarBizum { get; set; }
        public SolicitudPagoBizumRequest RequestSolicitarBizum { get; set; }
    }
}
