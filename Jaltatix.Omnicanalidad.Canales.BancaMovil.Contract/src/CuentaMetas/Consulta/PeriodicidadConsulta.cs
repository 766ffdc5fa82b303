/*
 * Periods 1-3, from daily to monthly; 0 has no member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public enum PeriodicidadConsulta
    {
        Diaria = 1,
        Semanal = 2,
        Mensual = 3
    }
}
