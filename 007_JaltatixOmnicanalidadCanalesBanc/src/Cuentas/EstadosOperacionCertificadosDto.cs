namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// These numbers differ from EstadoFirmaCertificadoCuenta; for example, Finalizada is 5 here
    /// and 0 there.
    /// </summary>
    public enum EstadosOperacionCertificadosDto
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        Procesando = 3,
        FirmaCancelada = 4,
        Finalizada = 5,
        Correcta = Finalizada,
        Error = 6,
        Eliminada = 7,
        Caducada = 8,
        FinErroneoConexion,
        Revocada
    }
}
