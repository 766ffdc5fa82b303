/*
 * Availability: Disponible 0, or NoDisponible 1, which has an alias.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public enum TipoDisponibilidadEnum
    {
        Disponible = 0,
        NoDisponible = 1,
        No_disponible = NoDisponible,
    }
}
