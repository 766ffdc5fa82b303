/*
 * Four explicit periods 0 to 3; Prima takes the implicit 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoPeriodicidadPlanesEnum
    {
        Mensual = 0,
        Trimestral = 1,
        Semestral = 2,
        Anual = 3,
        Prima
    }
}
