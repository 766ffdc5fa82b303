/*
 * Six states numbered 0 to 5; PENDIENTE shares 1 with PENDIENTES.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public enum EstadoFirmaDocumentoEnum
    {
        SIN_INICIAR,
        PENDIENTES,
        FINALIZADA,
        NEGADA,
        ELIMINADA,
        ENVIADO,
        PENDIENTE = PENDIENTES
    }
}
