/*
 * Indefinido is -1, so Anual takes 0 and is the enum default; Trimestral and Semestral are 1 and
 * 2.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public enum FormaPagoAutomovil
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("Anual")]
        Anual,
        [Description("Trimestral")]
        Trimestral,
        [Description("Semestral")]
        Semestral
    }
}
