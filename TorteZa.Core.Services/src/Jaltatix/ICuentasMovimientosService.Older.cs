/*
 * Declares a Refit client for account movement queries and for the documents attached to
 * movements, mixing path, query and body parameters.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio para operaciones de movimientos de cuentas.
    /// </summary>
    public interface ICuentasMovimientosService
    {
        [Post("/Cuentas/{idCuenta}/Movimientos/PM")]
        Task<PMGetCuentaMovimientosResponse> GetCuentaMovimientos(
            string idCuenta,
            [Body] PMGetCuentaMovimientosRequest request);

        /// <summary>
        /// All three values travel as separate query parameters named after the arguments; Refit's
        /// URL parameter formatter turns the DateTime and the decimal into text.
        /// </summary>
        [Get("/Cuentas/Movimientos/ObtenerDocumentosMovimiento")]
        Task<ObtenerDocumentosMovimientoResponse> ObtenerDocumentosMovimiento(
            [Query] string idCuenta,
            [Query] DateTime fecha,
            [Query] decimal importe);

        /// <summary>
        /// Refit flattens the [Query] object into query parameters built from its public
        /// properties, while numeroCuenta fills the path.
        /// </summary>
        [Get("/Cuentas/{numeroCuenta}/Movimientos/ObtenerDocumentoMovimiento")]
        Task<ObtenerDocumentoMovimientoResponse> ObtenerDocumentoMovimiento(string numeroCuenta, [Query] ObtenerDocumentoMovimientoRequest request);

        [Post("/Cuentas/Movimientos/ObtenerDocumentoMovimientosMasivo")]
        Task<ObtenerDocumentoListaMovimientosResponse> ObtenerDocumentoListaMovimientos([Body] ObtenerDocumentoListaMovimientosRequest request);
	}
}
