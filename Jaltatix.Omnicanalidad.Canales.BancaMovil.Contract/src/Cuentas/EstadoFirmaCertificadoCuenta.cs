/*
 * Signing states 0-6; value 0 has three names: Finalizada, Ok and CorrectaCompleta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum EstadoFirmaCertificadoCuenta
    {
        Finalizada = 0,
        Ok = Finalizada,
        CorrectaCompleta = Finalizada,
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Error = 3,
        ErrorValidacion = 4,
        ErrorAutorizacion = 5,
        ErrorLimites = 6
    }
}
