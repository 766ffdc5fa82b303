/*
 * Indefinido is -1, the two amounts 0 and 1 with Description text; each trailing alias repeats one
 * amount and has no Description.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    public enum ResponsabilidadCivilPerros
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("150000 €")]
        CientoCincuentaMil,
        [Description("300000 €")]
        TrescientosMil,
        EbitoFamiliarOControlDeFuerzaMayor300 = TrescientosMil,
        EbitoFamiliarCON30 = CientoCincuentaMil
    }
}
