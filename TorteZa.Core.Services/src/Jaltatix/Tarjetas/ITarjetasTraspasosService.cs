/*
 * Declares a Refit contract for transfers between Cuenta, TC and TP. Each region covers one
 * source-to-destination direction, with an iniciar POST and a finalizar POST. The receipt and
 * detail GETs serve all directions and are keyed by the operation Guid. Refit builds the
 * implementation from the attributes, and the interface itself holds no state and enforces no call
 * order.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
	public interface ITarjetasTraspasosService
	{
		#region Cuenta -> TC

		/// <summary>
		/// Only this direction and TC -&gt; Cuenta have a simulation endpoint; the other four
		/// directions start directly with iniciar.
		/// </summary>
		[Post("/api/tarjetas/traspasos/cuenta/tarjeta-credito/simulacion")]
		Task<SimularOperacionCuentaToTarjetaCreditoResponse> SimulacionOperacionCuentaToTarjetaCredito(
			[Body] SimularOperacionCuentaToTarjetaCreditoRequest request);

		[Post("/api/tarjetas/traspasos/cuenta/tarjeta-credito/iniciar")]
		Task<IniciarOperacionCuentaToTarjetaCreditoResponse> IniciarOperacionCuentaToTarjetaCredito(
			[Body] IniciarOperacionCuentaToTarjetaCreditoRequest request);

		/// <summary>
		/// Every finalizar method in this interface takes the same FinalizarOperacionRequest body,
		/// while each direction has its own response type. A change to that shared request
		/// therefore affects all six directions, and the financing and top-up finish calls as well.
		/// </summary>
		[Post("/api/tarjetas/traspasos/cuenta/tarjeta-credito/finalizar")]
		Task<FinalizarOperacionCuentaToTarjetaCreditoResponse> FinalizarTraspasoCuentaToTarjetaCredito(
			[Body] FinalizarOperacionRequest request);

		#endregion
		#region Cuenta -> TP

		[Post("/api/tarjetas/traspasos/cuenta/tarjeta-prepago/iniciar")]
		Task<IniciarOperacionCuentaToTarjetaPrepagoResponse> IniciarOperacionCuentaToTarjetaPrepago(
			[Body] IniciarOperacionCuentaToTarjetaPrepagoRequest request);

		[Post("/api/tarjetas/traspasos/cuenta/tarjeta-prepago/finalizar")]
		Task<FinalizarOperacionCuentaToTarjetaPrepagoResponse> FinalizarTraspasoCuentaToTarjetaPrepago(
			[Body] FinalizarOperacionRequest request);

		#endregion
		#region TC -> Cuenta

		/// <summary>
		/// The method names in this region use Traspaso, not Operacion, even though the routes
		/// follow the same simulacion/iniciar/finalizar pattern as Cuenta -&gt; TC.
		/// </summary>
		[Post("/api/tarjetas/traspasos/tarjeta-credito/cuenta/simulacion")]
		Task<SimularOperacionTarjetaCreditoToCuentaResponse> SimularTraspasoTarjetaCreditoToCuenta(
			[Body] SimularOperacionTarjetaCreditoToCuentaRequest request);

		[Post("/api/tarjetas/traspasos/tarjeta-credito/cuenta/iniciar")]
		Task<IniciarOperacionTarjetaCreditoToCuentaResponse> IniciarTraspasoTarjetaCreditoToCuenta(
			[Body] IniciarOperacionTarjetaCreditoToCuentaRequest request);

		[Post("/api/tarjetas/traspasos/tarjeta-credito/cuenta/finalizar")]
		Task<FinalizarOperacionTarjetaCreditoToCuentaResponse> FinalizarTraspasoTarjetaCreditoToCuenta(
			[Body] FinalizarOperacionRequest request);

		#endregion
		#region TC -> TP

		[Post("/api/tarjetas/traspasos/tarjeta-credito/tarjeta-prepago/iniciar")]
		Task<IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse> IniciarTraspasoTarjetaCreditoToTarjetaPrepago(
			[Body] IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest request);

		[Post("/api/tarjetas/traspasos/tarjeta-credito/tarjeta-prepago/finalizar")]
		Task<FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse> FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(
			[Body] FinalizarOperacionRequest request);

		#endregion
		#region TP -> Cuenta

		[Post("/api/tarjetas/traspasos/tarjeta-prepago/cuenta/iniciar")]
		Task<IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse> IniciarTraspasoTarjetaPrepagoToCuenta(
			[Body] IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest request);

		[Post("/api/tarjetas/traspasos/tarjeta-prepago/cuenta/finalizar")]
		Task<FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse> FinalizarTraspasoTarjetaPrepagoToCuenta(
			[Body] FinalizarOperacionRequest request);

		#endregion
		#region TP -> TC

		/// <summary>
		/// These method names leave out the Traspaso/Operacion wording used elsewhere, but the
		/// route keeps the usual origin/destination/iniciar shape. Search by route rather than by
		/// name.
		/// </summary>
		[Post("/api/tarjetas/traspasos/tarjeta-prepago/tarjeta-credito/iniciar")]
		Task<IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> IniciarTarjetaPrepagoToTarjetaCredito(
			[Body] IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest request);

		[Post("/api/tarjetas/traspasos/tarjeta-prepago/tarjeta-credito/finalizar")]
		Task<FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> FinalizarTarjetaPrepagoToTarjetaCredito(
			[Body] FinalizarOperacionRequest request);

		#endregion

		/// <summary>
		/// The route has no origin or destination segment, so the Guid alone has to identify an
		/// operation from any of the six directions.
		/// </summary>
		[Get("/api/tarjetas/traspasos/{idOperacion}/justificante")]
		Task<GetJustificanteOperacionTraspasoTarjetaResponse> GetJustificanteOperacionTraspasoTarjeta(
			[AliasAs("idOperacion")] Guid idOperacion);

		/// <summary>
		/// AliasAs ties the Guid to the {idOperacion} placeholder, and Refit writes its string form
		/// into the path.
		/// </summary>
		[Get("/api/tarjetas/traspasos/{idOperacion}/detalle")]
		Task<ObtenerDetalleOperacionTraspasosTarjetasResponse>
			ObtenerDetalleOperacionTraspasosTarjetas([AliasAs("idOperacion")] Guid idOperacion);
	}
}
