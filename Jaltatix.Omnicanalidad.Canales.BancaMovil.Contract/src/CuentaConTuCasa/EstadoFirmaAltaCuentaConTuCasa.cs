/*
 * Signing states 1-4 with Firmado as an alias of Aceptada; 0 has no name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public enum EstadoFirmaAltaCuentaConTuCasa
    {
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Aceptada = 3,
        Firmado = Aceptada,
        Error = 4
    }
}
