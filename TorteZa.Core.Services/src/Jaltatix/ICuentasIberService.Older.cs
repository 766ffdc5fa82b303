using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio para operaciones de cuentas (Corrientes y Ahorro).
    /// </summary>
    public interface ICuentasIberService
    {
        /// <summary>
        /// Accounts of the current user; the request carries no account or customer parameter.
        /// </summary>
        [Get("/Cuentas/MisCuentas")]
        Task<GetCuentasResponse> GetMisCuentas();

        /// <summary>
        /// Obtiene el detalle de una cuenta. Se puede pedir la cuenta metiendo el número con el formato xxxx-xxxx-.. (20 dígitos)
        /// Devuelve el detalle de la cuenta y su saldo .
        /// </summary>
        [Get("/Cuentas/{numeroCcc}")]
        Task<CuentaDetalleResponse> ObtenerDetalleCuenta(
            [AliasAs("numeroCcc")] string numeroCcc);

        /// <summary>
        /// Obtiene el detalle de Retenciones de una cuenta.
        /// Se puede pedir la cuenta metiendo el número con el formato xxxx-xxxx-.. (20 dígitos).
        /// </summary>
        [Get("/Cuentas/Retenciones/{numeroCcc}")]
        Task<CuentaDetalleRetencionResponse> ObtenerDetalleRetencionesCuenta(
            [AliasAs("numeroCcc")] string numeroCcc);
    }
}
