/*
 * Signing states 1-4, with Aceptado aliasing Aceptada; 0 is unnamed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public enum EstadoFirmaMifid
    {
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Aceptada = 3,
        Aceptado = Aceptada,
        Error = 4
    }
}
