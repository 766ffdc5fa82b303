/*
 * Supplier confirming states whose 0-4 match the confirming list, but 5 is BORRADOR here and
 * Cancelada is 6.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public enum EstadosOperacionesConsultaConfirmingProv
    {
        FirmaPendiente = 0,
        Finalizada = 1,
        Rechazada = 2,
        Eliminada = 3,
        Caducada = 4,
        BORRADOR,
        Cancelada
    }
}
