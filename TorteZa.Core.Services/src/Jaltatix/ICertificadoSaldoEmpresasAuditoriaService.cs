/*
 * Declares a Refit client with one GET that fetches the detail of an audit balance-certificate
 * operation by its Guid in the path, sending the interface's version and operation-group headers.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    [Headers("x-api-version: 2.0", "x-api-operation-group: login")]
    public interface ICertificadoSaldoEmpresasAuditoriaService
    {
        [Get("/api/certificados-cuenta-auditoria/{idOperacion}/detalle")]
        Task<ObtenerDetalleOperacionCertificadoAuditoriaResponse> ObtenerDetalleOperacionCertificadoAuditoria(
            [AliasAs("idOperacion")] Guid idOperacion);
    }
}
