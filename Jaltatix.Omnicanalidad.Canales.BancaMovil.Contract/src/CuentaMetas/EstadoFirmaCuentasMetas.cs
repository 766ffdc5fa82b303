/*
 * Signing states 1-4, then EnProcesoDeCreacion, which is implicitly 5.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    public enum EstadoFirmaCuentasMetas
    {
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Aceptada = 3,
        Error = 4,
        EnProcesoDeCreacion
    }
}
