/*
 * Aspect ratio codes, with NoInformado as 0 and the default.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum AspectRatioEnum
    {
        NoInformado = 0,
        Ratio_4_3 = 1,
        Ratio_16_9 = 2,
        /// <summary>
        /// Implicit values: Ratio9_16 is 3 and Ratio10_18 is 4.
        /// </summary>
        Ratio9_16,
        Ratio10_18
    }
}
