/*
 * Civil-liability amounts for the Hogar insurance, where each Description carries the euro figure
 * shown and Indefinido (-1) means nothing chosen.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// The Description amounts are what is shown; CuatrocientosMil is described as 450000.
    /// </summary>
    public enum ResponsabilidadCivil
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("300000 €")]
        TrescientosMil,
        [Description("450000 €")]
        CuatrocientosMil,
        [Description("600000 €")]
        SeiscientosMil,
        /// <summary>
        /// Base follows SeiscientosMil (2) implicitly, so it is 3 and has no Description.
        /// </summary>
        Base,
        EbitoFamiliarEnmpresaCuencaMineraFianzasSubsidiario600 = SeiscientosMil,
        EbitoFamiliarOControlDeFuerzaMayor300 = TrescientosMil,
        EbitoFamiliaraEmpresa90000000 = CuatrocientosMil
    }
}
