/*
 * Values start at 1; Jubilacion follows the alias FALLECIMIENTO (3), so it becomes 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoContingenciaCubiertaEnum
    {
        Todos = 1,
        JubilacionFallecimiento = 2,
        Fallecimiento = 3,
        FALLECIMIENTO = Fallecimiento,
        Jubilacion
    }
}
