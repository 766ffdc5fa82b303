/*
 * Certificate operation states 0-8, several with synonym aliases, such as Correcta and Finalizado
 * for 5.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum EstadosOperacionCertificadosDto
    {
        Iniciada = 0,
        Iniciado = Iniciada,
        NoAutorizada = 1,
        NoAutorizado = NoAutorizada,
        FirmaPendiente = 2,
        Procesando = 3,
        FirmaCancelada = 4,
        Finalizada = 5,
        Correcta = Finalizada,
        Finalizado = Finalizada,
        Error = 6,
        Eliminada = 7,
        Eliminado = Eliminada,
        Caducada = 8,
        /// <summary>
        /// FinErroneoConexion and Revocada follow Caducada (8) as 9 and 10.
        /// </summary>
        FinErroneoConexion,
        Revocada
    }
}
