using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
	/// <summary>
	/// Contract for the customer's accounts, their details, holders, movements and transfer
	/// receipts.
	/// </summary>
	public interface ICuentasManager
	{
		Task<IEnumerable<CuentaManagerModel>> GetMisCuentas();
		/// <summary>
		/// The three Mapping methods turn manager models into list item view models; each one
		/// filters the same input differently.
		/// </summary>
		List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels);
		List<CuentaItemViewModel> MappingSoloCuentasCorrientes(List<CuentaManagerModel> cuentaManagerModels);
		/// <summary>
		/// Like MappingSoloCuentasCorrientes, but it also leaves out accounts tied to a goal
		/// ("meta").
		/// </summary>
		List<CuentaItemViewModel> MappingCuentasCorrientesSinMeta(List<CuentaManagerModel> cuentaManagerModels);

		/// <summary>
		/// Obtiene el detalle de la retención de intereses de una cuenta
		/// </summary>
		/// <param name="numeroCcc"></param>
		/// <returns>CuentaDetalleRetencionResponse</returns>
		Task<CuentaDetalleRetencionResponse> ObtenerDetalleRetencionesCuenta(string numeroCcc);

		/// <summary>
		/// Obtiene los movimientos relativos a una cuenta id.
		/// </summary>
		/// <param name="idCuenta"></param>
		/// <param name="request"></param>
		/// <returns>PMGetCuentaMovimientosResponse</returns>
		Task<PMGetCuentaMovimientosResponse> GetCuentaMovimientos(string idCuenta,
			PMGetCuentaMovimientosRequest request);

		/// <summary>
		/// Valida el Bic enviado desde el backand.
		/// </summary>
		/// <param name="bic"></param>
		/// <returns>ValidarBicCuentaResponse</returns>
		Task<ValidarBicCuentaResponse> ValidarBic(string bic);

		/// <summary>
		/// Obtiene los titulares de una cuenta.
		/// </summary>
		/// <param name="numeroCuenta"></param>
		/// <returns>GetTitularesCuentaResponse</returns>
		Task<GetTitularesCuentaResponse> GetTitularesCuenta(string numeroCuenta);

		/// <summary>
		/// Ontiene el detelle de una cuenta.
		/// </summary>
		/// <param name="numeroCcc"></param>
		/// <returns>CuentaDetalleResponse</returns>
		Task<CuentaDetalleResponse> ObtenerDetalleCuenta(string numeroCcc);

		/// <summary>
		/// Obtiene los documentos relativos a un movimiento (recibo de transferencias).
		/// </summary>
		/// <param name="idCuenta"></param>
		/// <param name="fecha"></param>
		/// <param name="importe"></param>
		/// <returns>ObtenerDocumentosMovimientoResponse</returns>
		Task<ObtenerDocumentosMovimientoResponse> ObtenerDocumentosMovimiento(string idCuenta, DateTime fecha,
			decimal importe);

		/// <summary>
		/// Obtiene recibo de transferencia.
		/// </summary>
		/// <param name="numeroCuenta"></param>
		/// <param name="request"></param>
		/// <returns>ObtenerDocumentoMovimientoResponse</returns>
		Task<ObtenerDocumentoMovimientoResponse> ObtenerDocumentoMovimiento(string numeroCuenta,
			ObtenerDocumentoMovimientoRequest request);

		/// <summary>
		/// Obtiene recibo de transferencia de la operación que se le pasa por parámetro.
		/// </summary>
		/// <param name="request"></param>
		/// <returns>ObtenerDocumentoListaMovimientosResponse</returns>
		Task<ObtenerDocumentoListaMovimientosResponse> ObtenerDocumentoListaMovimientos(
			ObtenerDocumentoListaMovimientosRequest request);
	}
}
