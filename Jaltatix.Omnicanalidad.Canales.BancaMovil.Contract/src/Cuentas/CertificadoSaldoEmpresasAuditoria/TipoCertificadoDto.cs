/*
 * Certificate kinds 1-3, then CuentaCatalogada, which is implicitly 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria
{
    public enum TipoCertificadoDto
    {
        Titularidad = 1,
        Saldo = 2,
        Auditorias = 3,
        CuentaCatalogada
    }
}
