/*
 * Payment frequencies for the Decesos insurance, each with its display text in a Description
 * attribute, with Indefinido (-1) for no choice.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    /// <summary>
    /// Implicit values run from -1, so Anual is 0.
    /// </summary>
    public enum FormasPagoSeguroDecesos
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("Anual")]
        Anual,
        [Description("Mensual")]
        Mensual,
        [Description("Trimestral")]
        Trimestral,
        [Description("Semestral")]
        Semestral,
        /// <summary>
        /// Alias of -1; it carries no Description attribute of its own.
        /// </summary>
        IndefinidoUnDefined = Indefinido
    }
}
