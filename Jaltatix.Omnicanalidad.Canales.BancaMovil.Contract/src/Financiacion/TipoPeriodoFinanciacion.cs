/*
 * Financing periods 0-3 with MENSUAL as an alias; Vacio is -1 and is declared last.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion
{
    public enum TipoPeriodoFinanciacion
    {
        Mensual = 0,
        MENSUAL = Mensual,
        Trimestral = 1,
        Semestral = 2,
        Anual = 3,
        Vacio = -1
    }
}
