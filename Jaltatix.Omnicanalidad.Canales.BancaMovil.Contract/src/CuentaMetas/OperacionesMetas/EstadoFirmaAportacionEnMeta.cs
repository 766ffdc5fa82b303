/*
 * Contribution signing states 1-4, with the same names and numbers as the other goal signing
 * enums.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public enum EstadoFirmaAportacionEnMeta
    {
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Aceptada = 3,
        Error = 4
    }
}
