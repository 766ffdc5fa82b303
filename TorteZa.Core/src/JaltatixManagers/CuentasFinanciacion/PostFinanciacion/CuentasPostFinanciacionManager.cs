/*
 * Returns the GetDetalleMovimientoPostFinanciado response for one operation Guid. It resolves
 * ICuentasPostFinanciacionService per call and hands the service call, as a deferred lambda, to
 * GetDataNoCacheJaltatix on a freshly resolved ICacheService. The class keeps no fields.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PostFinanciacion
{
    public class CuentasPostFinanciacionManager : ICuentasPostFinanciacionManager
    {

        public async Task<GetDetalleMovimientoPostFinanciacionResponse> GetDetalleMovimientoPostFinanciado(Guid idOperacion)
        {
            ICuentasPostFinanciacionService _cuentasPostFinanciacionService = Mvx.IoCProvider.Resolve<ICuentasPostFinanciacionService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _cuentasPostFinanciacionService.GetDetalleMovimientoPostFinanciado(idOperacion); });
        }
    }
}
