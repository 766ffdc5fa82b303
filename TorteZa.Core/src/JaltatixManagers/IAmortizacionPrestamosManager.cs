/*
 * Declares loan early-repayment operations: filtered queries of repayable operations and of loan
 * status, and matching partial and total repayment flows. Each flow has a V2 simulation, an
 * Iniciar step keyed by operation Guid, a Finalizar step with its own request type, and V2 detail
 * and receipt lookups keyed by the same Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;
using Refit;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAmortizacionPrestamosManager
	{
		Task<ConsultaOperacionesAmortizacionResponse> ConsultaOperacionesFiltradas(ConsultaOperacionesAmortizacionRequest request);
		Task<ConsultaSituacionPrestamoResponse> ConsultaSituacionPrestamo(ConsultaSituacionPrestamoRequest request);

		Task<IniciarOperacionResponse> IniciarParcial(Guid idOperacion);
		/// <summary>
		/// Partial and total finalization take flow-specific request types, not the shared
		/// FinalizarOperacionRequest used by the other contracts here.
		/// </summary>
		Task<FinalizarFirmaAmortizacionParcialResponse> FinalizarParcial(FinalizarFirmaAmortizacionParcialRequest request);
		Task<SimularAmortizacionParcialPrestamoV2Response> SimularParcialV2(SimularAmortizacionParcialPrestamoV2Request request);
		Task<ConsultaDetalleAmortizacionParcialV2Response> ConsultaDetalleAmortizacionParcialV2(Guid idOperacion);
		Task<GetJustificanteAmortizacionParcialV2Response> GetJustificanteAmortizacionParcialV2(Guid idOperacion);

		Task<IniciarOperacionResponse> IniciarTotal(Guid idOperacion);
		Task<FinalizarFirmaAmortizacionTotalResponse> FinalizarTotal(FinalizarFirmaAmortizacionTotalRequest request);
		Task<SimularAmortizacionTotalV2Response> SimularTotalV2(SimularAmortizacionTotalV2Request request);
		Task<ConsultaDetalleAmortizacionTotalV2Response> ConsultaDetalleAmortizacionTotalV2(Guid idOperacion);
		Task<GetJustificanteAmortizacionTotalV2Response> GetJustificanteAmortizacionTotalV2(Guid idOperacion);
	}
}
