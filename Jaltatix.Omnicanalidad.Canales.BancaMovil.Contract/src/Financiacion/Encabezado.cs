/*
 * Holds the starting limit and current balance as non-nullable decimals that default to 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion
{
    public class Encabezado
    {
        public decimal LimiteInicial { get; set; }

        public decimal SaldoActual { get; set; }
    }
}
