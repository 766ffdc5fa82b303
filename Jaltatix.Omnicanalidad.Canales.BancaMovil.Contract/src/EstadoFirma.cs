/*
 * Lists signature states numbered implicitly from 0, with Aceptada at 3 and Error at 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Iniciada is 0, the default.
    /// </summary>
    public enum EstadoFirma
    {
        Iniciada,
        FirmaPendiente,
        FirmaCancelada,
        Aceptada,
        Error,
        /// <summary>
        /// Every alias here equals 3, so parsing any of these names yields Aceptada.
        /// </summary>
        Firmado = Aceptada,
        ACEPTADO = Aceptada,
        Completada = Aceptada,
        Firmada = Aceptada,
        Aceptado = Aceptada,
        OK = Aceptada,
        SUPERADA = Aceptada
    }
}
