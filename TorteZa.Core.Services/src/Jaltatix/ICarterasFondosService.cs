/*
 * Declares a Refit client that reads fund-portfolio accounts by account number in the path. It
 * returns account information, position, movements, a single movement and returns.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

[Headers("x-api-version: 2.0", "x-api-operation-group: login")]
public interface ICarterasFondosService
{
    /// <summary>
    /// numeroCuenta is a string path segment, which Refit URL-escapes before inserting.
    /// </summary>
    [Get("/api/carteras-fondos/cuentas/{numeroCuenta}")]
    Task<GetInformacionCuentaResponse> GetInformacionCuenta([AliasAs("numeroCuenta")] string numeroCuenta);

    [Get("/api/carteras-fondos/cuentas/{numeroCuenta}/posicion")]
    Task<GetPosicionCuentaResponse> GetPosicionCuenta([AliasAs("numeroCuenta")] string numeroCuenta);

    /// <summary>
    /// soloPendientes becomes a query parameter; when omitted it takes the value false, which is
    /// still sent.
    /// </summary>
    [Get("/api/carteras-fondos/cuentas/{numeroCuenta}/movimientos")]
    Task<GetConsultaMovimientosResponse> GetConsultaMovimientosCuenta(
        [AliasAs("numeroCuenta")] string numeroCuenta,
        [Query] bool soloPendientes = false);

    /// <summary>
    /// numeroEvento is an int path segment, so a single movement is addressed by account plus event
    /// number.
    /// </summary>
    [Get("/api/carteras-fondos/cuentas/{numeroCuenta}/movimientos/{numeroEvento}")]
    Task<GetDetalleMovimientoResponse> GetDetalleMovimientoCuenta(
        [AliasAs("numeroCuenta")] string numeroCuenta,
        [AliasAs("numeroEvento")] int numeroEvento);

    [Get("/api/carteras-fondos/cuentas/{numeroCuenta}/rentabilidades")]
    Task<GetRentabilidadesCuentaResponse> GetRentabilidadesCuenta(
        [AliasAs("numeroCuenta")] string numeroCuenta);
}
