/*
 * Refit client for listing accounts and for reading one account's detail and its withholdings.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ICuentasIberService
    {
        [Get("/api/Cuentas")]
        Task<GetCuentasResponse> GetMisCuentas();

        /// <summary>
        /// numeroCcc is escaped and placed into the path, and the same kind of value keys the
        /// withholding call below.
        /// </summary>
        [Get("/api/cuentas/{numeroCcc}/detalle")]
        Task<CuentaDetalleResponse> ObtenerDetalleCuenta([AliasAs("numeroCcc")] string numeroCcc);

        [Get("/api/cuentas/{numeroCcc}/detalleRetencion")]
        Task<CuentaDetalleRetencionResponse> ObtenerDetalleRetencionesCuenta([AliasAs("numeroCcc")] string numeroCcc);
    }
}
