/*
 * Signing states for each participant, 0-8, then Aceptado 9 and Pendiente 10, which are numbered
 * implicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public enum IntervinienteEstadoFirma
    {
        SinIniciar = 0,
        PendienteDigital = 1,
        PendientePapel = 2,
        FirmadaTableta = 3,
        FirmadaMobile = 4,
        FirmadaEdni = 5,
        FirmadaPapel = 6,
        Negada = 7,
        SinFirma = 8,
        Aceptado,
        Pendiente
    }
}
