/*
 * Payment frequencies for the dental insurance, each with its display text in a Description
 * attribute, with Indefinido (-1) for no choice.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    /// <summary>
    /// Same layout as FormasPagoSeguroDecesos.
    /// </summary>
    public enum FormasPagoSeguroDental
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
        /// Indefinida shares the -1 value and has no Description attribute of its own.
        /// </summary>
        Indefinida = Indefinido
    }
}
