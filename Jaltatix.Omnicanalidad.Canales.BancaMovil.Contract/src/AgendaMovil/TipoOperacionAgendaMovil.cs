/*
 * Operation kinds with implicit values: Crear is 0, Modificar is 1 and Eliminar is 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public enum TipoOperacionAgendaMovil
    {
        Crear,

        Modificar,
        
        Eliminar
    }
}
