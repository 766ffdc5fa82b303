/*
 * Declares the funds contract in two parts: read-only lookups and write flows. The lookups cover
 * orders, funds, families, positions, sums, documents and per-operation details. Purchase, sale,
 * internal transfer and external transfer each declare a Simular, an Iniciar and a Finalizar step.
 * Purchase, internal transfer and external transfer add obtain and sign steps for a precontrato.
 * Cancellations of purchase, sale, internal and external transfer declare only Iniciar and
 * Finalizar. Every Finalizar takes FinalizarOperacionRequest. The trailing Mapping methods turn
 * contract responses and DTOs into view models, which ties this contract to the ViewModels
 * namespace.
 */
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IFondosManager
	{
		Task<GetOrdenesFondosResponse> ObtenerOrdenes(GetOrdenesFondosRequest request);
		Task<GetFondosResponse> ObtenerFondos(GetFondosRequest request);
		/// <summary>
		/// Returns FondoDetalle from TorteZa.Core.Models rather than a contract response type.
		/// </summary>
		Task<FondoDetalle> ObtenerFondo(string isin);
		/// <summary>
		/// Takes one fund account id plus a list of ISINs, so graph data for several funds comes
		/// back from one call.
		/// </summary>
		Task<DatosCalculadosInformacionGraficaFondosTalvotixResponse> ObtenerDatosGraficosCuentaFondos(string idCuentaFondo, List<string> isinFondos);
		Task<GetInformacionFondoResponse> ObtenerInformacionFondo(string idCuentaFondo, string isin);
		Task<GetFamiliasResponse> ObtenerFamilias(GetFamiliasRequest request);
		Task<GetJustificanteResponse> ObtenerJustificante(GetJustificanteRequest request);
		Task<GetSumatoriosCuentaFondoResponse> ObtenerSumatoriosCuentaFondo(string idCuentaFondo);
		Task<GetSumatoriosFondoResponse> ObtenerSumatoriosFondo(string idCuentaFondo, string nombreFondo);
		Task<GetPosicionesCuentaFondoResponse> ObtenerPosicionesCuentaFondo(string idCuentaFondo);
		Task<GetDocumentosFondosResponse> ObtenerDocumentosCuentaFondo(string idFondo);
		Task<GetCambiosPendientesFondosPlanSistematicoResponse> ObtenerCambiosPendientesAportacionPeriodica(string cuenta, string fondo);
		Task<GetPosicionCuentaPlanesSistematicosResponse> ObtenerPosicionCuentaPlanesSistematicos(string cuentaFondo);
		Task<GetFondosExternosResponse> GetFondosExternos(GetFondosExternosRequest request);
		/// <summary>
		/// importe defaults to 0, so callers may omit the amount and pass only the key.
		/// </summary>
		Task<GetFondoRecomendadoResponse> GetFondoRecomendado(string claveValor, decimal importe = 0);
		Task<GetFondosSubclasesResponse> GetFondosSubclases(string claveValor);
		Task<GetDetalleCuentaFondoResponse> ObtenerDetalleCuentaFondo(string idCuentaFondo);

		/// <summary>
		/// These detail lookups take the operation id as a string, while the cancellation,
		/// precontrato and receipt lookups below take a Guid.
		/// </summary>
		Task<GetDetalleCompraFondosResponse> ObtenerDetalleCompraFondos(string idOperacion);
		Task<GetDetalleVentaFondosResponse> ObtenerDetalleVentaFondo(string idOperacion);
		Task<GetDetalleTraspasoFondosResponse> ObtenerDetalleTraspasoFondo(string idOperacion);
		Task<GetDetalleAnulacionCompraFondosResponse> ObtenerDetalleAnulacionCompraFondos(string idOperacion);
		Task<GetDetalleAnulacionVentaFondosResponse> ObtenerDetalleAnulacionVentaFondos(string idOperacion);
		Task<GetDetalleAnulacionTraspasoFondosResponse> ObtenerDetalleAnulacionTraspaso(string idOperacion);
		Task<GetDetallePlanSistematicoFondoResponse> ObtenerDetallePlanSistemicoFondo(string idOperacion);

		// Anulación de Compra:
		Task<IniciarOperacionResponse> IniciarAnulacionCompraFondo(IniciarAnulacionCompraFondoRequest request);
		/// <summary>
		/// The result type is nested in FondosManager and is shared by the purchase, sale and
		/// internal-transfer cancellation finalizers.
		/// </summary>
		Task<FondosManager.FinalizarAnulacionFondoResponse> FinalizarAnulacionCompraFondo(FinalizarOperacionRequest request);
		Task<ObtenerOrdenDocumentoCompraFondoResponse> ObtenerOrdenDocumentoCompraFondo(Guid idOperacion);

		// Anulación de Venta:
		Task<IniciarOperacionResponse> IniciarAnulacionVentaFondo(IniciarAnulacionVentaFondoRequest request);
		Task<FondosManager.FinalizarAnulacionFondoResponse> FinalizarAnulacionVentaFondo(FinalizarOperacionRequest request);

		// Anulación de Traspaso Interno:
		Task<IniciarOperacionResponse> IniciarAnulacionTraspasoFondo(IniciarAnulacionTraspasoFondoRequest request);
		Task<FondosManager.FinalizarAnulacionFondoResponse> FinalizarAnulacionTraspasoFondo(FinalizarOperacionRequest request);

		// Compra:
		Task<SimularCompraFondoResponse> SimularCompraFondos(SimularCompraFondoRequest request);
		/// <summary>
		/// Purchase start returns its own IniciarCompraFondoResponse, not the shared
		/// IniciarOperacionResponse used by cancellations and external transfers.
		/// </summary>
		Task<IniciarCompraFondoResponse> IniciarCompraFondo(IniciarCompraFondoRequest request);
		Task<FinalizarCompraFondoResponse> FinalizarCompraFondo(FinalizarOperacionRequest request);
		Task<ObtenerPrecontratoCompraFondoResponse> ObtenerPrecontratoCompraFondo(Guid idOperacion);
		Task<FirmarPrecontratoCompraFondoResponse> FirmarPrecontratoCompraFondo(Guid idOperacion);

		// Venta:
		Task<SimularVentaFondoResponse> SimularVentaFondo(SimularVentaFondoRequest request);
		Task<IniciarVentaFondoResponse> IniciarVentaFondo(IniciarVentaFondoRequest request);
		Task<FinalizarVentaFondoResponse> FinalizarVentaFondo(FinalizarOperacionRequest request);

		// Traspaso:
		Task<SimularTraspasoFondoResponse> SimularTraspasoFondo(SimularTraspasoFondoRequest request);
		Task<IniciarTraspasoFondoResponse> IniciarTraspasoFondo(IniciarTraspasoFondoRequest request);
		Task<FinalizarTraspasoFondoResponse> FinalizarTraspasoFondo(FinalizarOperacionRequest request);
		Task<ObtenerPrecontratoTraspasoFondoResponse> ObtenerPrecontratoTraspasoFondo(Guid idOperacion);
		/// <summary>
		/// This sign step takes the operation id as a string, while ObtenerPrecontratoTraspasoFondo
		/// above takes a Guid, so callers holding a Guid must format it.
		/// </summary>
		Task<FirmarPrecontratoTraspasoFondoResponse> FirmarPrecontratoTraspasoFondo(string idOperacion);
		Task<ObtenerOrdenDocumentoTraspasoFondoResponse> ObtenerOrdenDocumentoTraspasoFondo(Guid idOperacion);

		// Traspasos Externos:
		Task<IniciarOperacionResponse> IniciarTraspasoExternoFondo(IniciarTraspasoExternoFondoRequest request);
		/// <summary>
		/// External transfer starts with the shared IniciarOperacionResponse but finishes with its
		/// own response type.
		/// </summary>
		Task<FinalizarTraspasoExternoFondoResponse> FinalizarTraspasoExternoFondo(FinalizarOperacionRequest request);
		Task<ObtenerJustificanteTraspasoExternoResponse> ObtenerJustificanteTraspasoExternoFondo(Guid idOperacion);
		Task<ObtenerOrdenDocumentoTraspasoExternoFondoResponse> ObtenerOrdenDocumentoTraspasoExternoFondo(Guid idOperacion);
		Task<ObtenerPrecontratoTraspasoExternoFondoResponse> ObtenerPrecontratoTraspasoExternoFondo(Guid idOperacion);

		Task<SimularTraspasoExternoFondoResponse> SimularTraspasoExternoFondo(SimularTraspasoExternoFondoRequest request);
		/// <summary>
		/// External transfer also exposes the global accounts document and a detail lookup, all
		/// keyed by the same Guid operation id.
		/// </summary>
		Task<FirmarPrecontratoTraspasoExternoFondoResponse> FirmarPrecontratoTraspasoExternoFondo(Guid idOperacion);
		Task<ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse> ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo(Guid idOperacion);
		Task<GetDetalleTraspasoExternoFondosResponse> GetDetalleTraspasoExternoFondo(Guid idOperacion);

		// planes sistemáticos
		Task<PlanesSistematicosResponse> AportacionesPeriodicas(string cuentaFondo);

		Task<GetMovimientosFondosResponse> ObtenerMovimientosSaldoFondo(string idCuentaFondo);
		/// <summary>
		/// Pending movements are narrowed by fund id and product name in addition to the account
		/// id.
		/// </summary>
		Task<GetMovimientosPendientesSaldoFondoResponse> ObtenerMovimientosPendientesSaldoFondo(string idCuentaFondo, string idFondo, string nombreProducto);
		Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExternoFondo(IniciarAnulacionTraspasoExternoFondoRequest request);
		/// <summary>
		/// External-transfer cancellation finishes with its own response type, not the nested
		/// FondosManager result used by the other cancellations.
		/// </summary>
		Task<FinalizarAnulacionTraspasoExternoFondoResponse> FinalizarAnulacionTraspasoExternoFondo(FinalizarOperacionRequest request);
		Task<ObtenerJustificanteAnulacionTraspasoExternoFondoResponse> ObtenerJustificanteAnulacionTraspasoExterno(Guid idOperacion);

		Task<GetDetalleAnulacionTraspasoExternoFondosResponse> GetDetalleAnulacionTraspasoExternoFondo(Guid idOperacion);


		/// <summary>
		/// The three overloads share one name and are chosen at compile time by the response type
		/// passed (purchase, sale or internal transfer).
		/// </summary>
		OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleItemViewModel(GetDetalleCompraFondosResponse response);
		OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleItemViewModel(GetDetalleVentaFondosResponse response);
		OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleItemViewModel(GetDetalleTraspasoFondosResponse response);
		/// <summary>
		/// External transfer uses a separate method name, although it yields the same view model
		/// type as the overloads above.
		/// </summary>
		OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleExternoItemViewModel(
			GetDetalleTraspasoExternoFondosResponse response);
		List<OperacionesFondosItemViewModel> MappingOperacionesFondosItemViewModel(IEnumerable<OperacionesPendientesDto> operaciones);
		/// <summary>
		/// Results come back as an ObservableCollection of ItemGroup, so a bound list sees later
		/// additions or removals through change notifications.
		/// </summary>
		ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> MappingMovimientosFondosItemViewModel(IEnumerable<MovimientoSaldoFondosDto> movimientos);

	}
}
