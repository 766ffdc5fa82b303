/*
 * Signing states 1-4 for transfers between goals, on the same scheme as the other goal signing
 * enums.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public enum EstadoFirmaTraspasoEntreMetas
    {
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Aceptada = 3,
        Error = 4
    }
}
