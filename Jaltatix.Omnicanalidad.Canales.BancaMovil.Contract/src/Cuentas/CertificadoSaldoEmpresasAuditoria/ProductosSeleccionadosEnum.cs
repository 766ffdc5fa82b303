/*
 * Values run from 0 to 2, and Saldo has no explicit number, so it becomes 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria
{
    public enum ProductosSeleccionadosEnum
    {
        Todos = 0,
        Activos = 1,
        Saldo
    }
}
