/*
 * Document states 0-6; OTROS is 0 and therefore the default value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public enum EstadoDocumentoMifid
    {
        OTROS = 0,
        BORRADOR = 1,
        VIGENTE_ANULABLE = 2,
        VIGENTE_NO_ANULABLE = 3,
        NO_VIGENTE = 4,
        NO_VIGENTE_ANULADO = 5,
        NO_VIGENTE_ANULADO_CAMBIO_VERSION = 6
    }
}
