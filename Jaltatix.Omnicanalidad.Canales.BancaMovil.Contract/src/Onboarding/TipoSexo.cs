/*
 * Two values, FEMENINO 0 and MASCULINO 1, each carrying a one-letter Description code.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public enum TipoSexo
    {
        [Description("F")]
        FEMENINO,
        [Description("M")]
        MASCULINO,
    }
}
