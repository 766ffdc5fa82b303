/*
 * Periods 0-3, from monthly to yearly, with the same numbers as TipoPeriodoFinanciacion.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoPeriodicidadFondos
    {
        Mensual = 0,
        Trimestral = 1,
        Semestral = 2,
        Anual = 3
    }
}
