/*
 * Returns the ObtenerDetalleOperacionCertificadoAuditoria response for one operation Guid. Both
 * collaborators are resolved from the MvvmCross container on each call, so the class keeps no
 * fields and no state. The service call is wrapped in a lambda, so it runs only when
 * GetDataNoCacheJaltatix invokes it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Cuentas
{
    public class CertificadoSaldoEmpresasAuditoriaManager : ICertificadoSaldoEmpresasAuditoriaManager
    {

        public async Task<ObtenerDetalleOperacionCertificadoAuditoriaResponse> ObtenerDetalleOperacionCertificadoAuditoria(Guid idOperacion)
        {
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            ICertificadoSaldoEmpresasAuditoriaService _certificadoSaldoEmpresaService = Mvx.IoCProvider.Resolve<ICertificadoSaldoEmpresasAuditoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _certificadoSaldoEmpresaService.ObtenerDetalleOperacionCertificadoAuditoria(idOperacion); });
        }
    }
}
