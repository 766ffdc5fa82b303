/*
 * Refit client for an account's movements and the documents attached to them, either singly or as
 * a listing.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ICuentasMovimientosService
    {
        /// <summary>
        /// Unlike the other routes here, this one sits under the /api/PM prefix and takes its
        /// filters as a POST body.
        /// </summary>
        [Post("/api/PM/cuentas/{idCuenta}/movimientos")]
        Task<PMGetCuentaMovimientosResponse> GetCuentaMovimientos([AliasAs("idCuenta")] string idCuenta, [Body] PMGetCuentaMovimientosRequest request);

        /// <summary>
        /// fecha and importe match no placeholder, so Refit appends them as query parameters,
        /// formatted by its configured URL parameter formatter.
        /// </summary>
        [Get("/api/cuentas/{idCuenta}/movimientos/documentos")]
        Task<ObtenerDocumentosMovimientoResponse> ObtenerDocumentosMovimiento([AliasAs("idCuenta")] string idCuenta, [AliasAs("fecha")] DateTime fecha, [AliasAs("importe")] decimal importe);

        [Post("/api/cuentas/{numeroCuenta}/movimientos/getdocumento")]
        Task<ObtenerDocumentoMovimientoResponse> ObtenerDocumentoMovimiento([AliasAs("numeroCuenta")] string numeroCuenta, [Body] ObtenerDocumentoMovimientoRequest request);

        [Post("/api/cuentas/movimientos/getDocumentoListado")]
        Task<ObtenerDocumentoListaMovimientosResponse> ObtenerDocumentoListaMovimientos([Body] ObtenerDocumentoListaMovimientosRequest request); 

    }
}
