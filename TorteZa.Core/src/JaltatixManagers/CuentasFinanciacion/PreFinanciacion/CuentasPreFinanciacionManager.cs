/*
 * Returns the GetDetalleMovimientoPreFinanciado response for one operation Guid. It resolves
 * ICuentasPreFinanciacionService per call and hands the service call, as a deferred lambda, to
 * GetDataNoCacheJaltatix on a freshly resolved ICacheService. The class keeps no fields.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PreFinanciacion
{
    public class CuentasPreFinanciacionManager : ICuentasPreFinanciacionManager
    {

        public async Task<GetDetalleMovimientoPreFinanciacionResponse> GetDetalleMovimientoPreFinanciado(Guid idOperacion)
        {
            ICuentasPreFinanciacionService _cuentasPreFinanciacionService = Mvx.IoCProvider.Resolve<ICuentasPreFinanciacionService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _cuentasPreFinanciacionService.GetDetalleMovimientoPreFinanciado(idOperacion); });
        }
    }
}
