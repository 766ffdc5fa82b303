/*
 * Periods Semanal 2 and Mensual 3, matching the values in PeriodicidadConsulta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public enum Periodicidad
    {
        Semanal = 2,
        Mensual = 3
    }
}
