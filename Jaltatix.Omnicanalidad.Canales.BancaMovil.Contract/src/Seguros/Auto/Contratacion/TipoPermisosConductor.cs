/*
 * Permit kinds with Description text; Indefinido is -1, so A starts at 0 and the members run in
 * order up to V at 15.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public enum TipoPermisosConductor
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("A")]
        A,
        [Description("A1")]
        A1,
        [Description("A2")]
        A2,
        [Description("B")]
        B,
        [Description("BE")]
        BE,
        [Description("BTP")]
        BTP,
        [Description("C")]
        C,
        [Description("CE")]
        CE,
        [Description("C1")]
        C1,
        [Description("C1E")]
        C1E,
        [Description("D")]
        D,
        [Description("DE")]
        DE,
        [Description("D1")]
        D1,
        [Description("D1E")]
        D1E,
        /// <summary>
        /// OTRO is 14 and the only member whose Description ("Otro") differs from its name; V after
        /// it is 15.
        /// </summary>
        [Description("Otro")]
        OTRO,
        [Description("V")]
        V
    }
}
