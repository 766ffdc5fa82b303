/*
 * Audit certificate operation states 0-8, then Confirmada 9, FinErroneoConexion 10 and
 * EnvioRechazado 11, which are numbered implicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria
{
    public enum EstadoOperacionCertificadoAuditorias
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        PendienteFirmaNegocio = 3,
        Anulada = 4,
        PendienteProceso = 5,
        Procesado = 6,
        Error = 7,
        Caducada = 8,
        Confirmada,
        FinErroneoConexion,
        EnvioRechazado
    }
}
