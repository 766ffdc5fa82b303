/*
 * Indefinido is -1, then Anual 0, Semestral 1, Trimestral 2, the reverse of FormaPagoAutomovil's
 * Trimestral 1 and Semestral 2.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    public enum FormaPagoSeguroHogar
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("Anual")]
        Anual,

        [Description("Semestral")]
        Semestral,

        [Description("Trimestral")]
        Trimestral
    }
}
