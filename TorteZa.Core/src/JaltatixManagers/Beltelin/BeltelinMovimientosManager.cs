/*
 * Builds a movements request for one Beltelin account or card and passes the back-end call,
 * wrapped in a delegate, to the cache service's no-cache Jaltatix path, returning whatever that
 * path yields. The cache service and the movements service are both resolved from the MvvmCross
 * IoC container on every call, so the manager holds no state between calls.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;

namespace TorteZa.Core.JaltatixManagers.Beltelin
{
    /// <summary>
    /// Relays Beltelin account and card movement queries to the back end, bypassing the cache so
    /// each call returns current movements.
    /// </summary>
    public class BeltelinMovimientosManager : IBeltelinMovimientosManager
    {
        public async Task<PMGetBeltelinCuentaMovimientosResponse> GetMovimientosCuentaBeltelin(string numCuenta)
        {
            // The account number goes into the request's Cuenta field and is also passed as a
            // separate first argument to the service, so both carry the same value.
            PMGetBeltelinCuentaMovimientosRequest request = new PMGetBeltelinCuentaMovimientosRequest
            {
                Cuenta = numCuenta
            };

            var response = await MvvmCross.Mvx
                .IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => MvvmCross.Mvx.IoCProvider.Resolve<IBeltelinMovimientosService>().GetBeltelinCuentaMovimientos(request.Cuenta, request)
                );

            return response;

        }

        public async Task<PMGetBeltelinTarjetaMovimientosResponse> GetMovimientosTarjetaBeltelin(string numTarjeta)
        {
            // Mirrors the account query, with the card number carried in Tarjeta and passed twice
            // in the same way.
            PMGetBeltelinTarjetaMovimientosRequest request = new PMGetBeltelinTarjetaMovimientosRequest
            {
                Tarjeta = numTarjeta
            };

            var response = await MvvmCross.Mvx
                .IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(
                () => MvvmCross.Mvx.IoCProvider.Resolve<IBeltelinMovimientosService>().GetBeltelinTarjetaMovimientos(request.Tarjeta, request)
                );

            return response;
        }
    }
}
