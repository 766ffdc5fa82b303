/*
 * Ten signer states numbered 0 to 9 in declaration order, SIN_INICIAR being 0 and so the default.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public enum EstadoFirmaIntervinientesEnum
    {
        SIN_INICIAR,
        DIFERIDA_DIGITAL,
        DIFERIDA_PAPEL,
        FIRMADO_WACOM,
        FIRMADO_BANCA,
        FIRMADO_EDNI,
        FIRMADO_PAPEL,
        FIRMA_NEGADA,
        SIN_FIRMA,
        NO_IDENTIFICADOS
    }
}
