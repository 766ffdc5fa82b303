/*
 * Financing product kinds with DescriptionAttribute text; LEASING shares 0 but carries no
 * attribute of its own.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion
{
    public enum TipoProductoFinanciacion
    {
        [Description("Leasing")]
        Leasing = 0,
        LEASING = Leasing,
        [Description("Renting")]
        Renting = 1
    }
}
