/*
 * Declares one asynchronous call that returns the detail of an audit balance-certificate
 * operation, given its operation Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Cuentas
{
    public interface ICertificadoSaldoEmpresasAuditoriaManager
    {
        Task<ObtenerDetalleOperacionCertificadoAuditoriaResponse> ObtenerDetalleOperacionCertificadoAuditoria(Guid idOperacion);
    }
}
