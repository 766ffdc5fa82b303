/*
 * Simulates opening a securities account for a given account value and alias.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class SimularAltaCuentaValoresRequest
    {
        public string CuentaValor { get; set; }
        public string AliasCuentaValor { get; set; }
    }
}
