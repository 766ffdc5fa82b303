/*
 * Suspension time unit: Month 0 or Year 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoTiempoSuspensionFondos
    {
        Month = 0,
        Year = 1
    }
}
