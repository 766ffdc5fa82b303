/*
 * Participant document situations whose 0-8 match IntervinienteEstadoFirma, with RECHAZADO and
 * SFIRMADO_FIN as aliases.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public enum IntervinienteSituacionDocumentos
    {
        SinIniciar = 0,
        PendienteDigital = 1,
        PendientePapel = 2,
        FirmadaTableta = 3,
        FirmadaMobile = 4,
        FirmadaEdni = 5,
        FirmadaPapel = 6,
        Negada = 7,
        RECHAZADO = Negada,
        SinFirma = 8,
        SFIRMADO_FIN = SinFirma,
        /// <summary>
        /// The implicit run from SinFirma (8) goes from Aceptado 9 up to PENDIENTE_FIRMAR 16.
        /// </summary>
        Aceptado,
        Pendiente,
        FIRMADO,
        CERRADO,
        CREADO,
        ABIERTO,
        PENDIENTE_EJECUTAR,
        PENDIENTE_FIRMAR
    }
}
