/*
 * Declares Bizum operations between individuals: requesting a payment and confirming a request,
 * analysing and then signing a payment through an Iniciar/Finalizar pair, fetching its receipt,
 * returning or cancelling from a movement view model, and QR requests.
 */
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IBizumEntreParticularesManager
	{
		Task<SolicitudPagoBizumResponse> SolicitudPagoBizum(SolicitudPagoBizumRequest request);
		Task<ConfirmarSolicitudPagoBizumResponse> ConfirmarSolicitudPagoBizum(ConfirmarSolicitudPagoBizumRequest request);

		Task<AnalizarPagoBizumResponse> AnalizarPagoBizum(AnalizarPagoBizumRequest request);
		Task<IniciarOperacionResponse> IniciarOperacionPagoBizum(IniciarOperacionEnvioPagoBizumRequest request);
		/// <summary>
		/// Besides the shared finalization request, this takes the payment amount separately.
		/// </summary>
		Task<FinalizarOperacionEnvioPagoBizumResponse> FinalizarOperacionPagoBizum(FinalizarOperacionRequest request, decimal importe);
		Task<ObtenerJustificanteOperacionEnvioPagoBizumResponse> ObtenerJustificanteOperacionEnvioPagoBizum(Guid idOperacion);

		Task<DevolucionBizumPagadoResponse> DevolucionBizumPagado(BizumMovimientoViewModel movimiento, AccionOperacion accion);
		Task<AnularSolicitudPagoBizumResponse> AnularSolicitudPagoBizum(BizumMovimientoViewModel movimiento, AccionOperacion accion);

		Task<SolicitarQrSelaeResponse> SolicitarQrSelae(SolicitarQrSelaeRequest request);
		/// <summary>
		/// Takes a lower date bound, fechaMin, for the QR movement it returns.
		/// </summary>
		Task<MovimientoQR> GetMovimientoQR(DateTime fechaMin);
	}
}
