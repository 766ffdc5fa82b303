/*
 * Extends the securities signature result with extra data holding a CuentaValor string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class FinalizarAltaCuentaValoresResponse : BaseFirmaValores
    {
        public DatosExtrasAltaCuentaValor DatosExtras { get; set; }
    }

    public class DatosExtrasAltaCuentaValor
    {
        public string CuentaValor { get; set; }
    }
}
