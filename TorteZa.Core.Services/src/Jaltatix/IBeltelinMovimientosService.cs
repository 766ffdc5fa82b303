/*
 * Refit contract for two movement-list lookups, one keyed by account id and one by the pan value;
 * each value fills its route placeholder and the request object becomes the POST body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IBeltelinMovimientosService
    {
        [Post("/api/PM/beltelin/cuentas/{idCuenta}/movimientos")]
        Task<PMGetBeltelinCuentaMovimientosResponse> GetBeltelinCuentaMovimientos(string idCuenta, PMGetBeltelinCuentaMovimientosRequest request);
        [Post("/api/PM/beltelin/tarjetas/{pan}/movimientos")]
        Task<PMGetBeltelinTarjetaMovimientosResponse> GetBeltelinTarjetaMovimientos(string pan, PMGetBeltelinTarjetaMovimientosRequest request);
    }
}
