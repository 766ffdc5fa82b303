/*
 * Indefinido is -1 and Conyuge to Titular run 0 to 5; Otros (3) shares the Description
 * "Indefinido", so a lookup by that text is ambiguous.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum Parentesco
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("Cónyuge")]
        Conyuge,
        [Description("Resto de familiares")]
        RestoFamilia,
        [Description("Hijo / Hija")]
        Hijo,
        [Description("Indefinido")]
        Otros,
        [Description("Padre / Madre")]
        Padre,
        [Description("Titular")]
        Titular
    }
}
