/*
 * Two suspension units: Mes 0 and Año the implicit 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoTiempoSuspensionPlanesEnum
    {
        Mes = 0,
        Año
    }
}
