/*
 * Indefinido is -1, the amounts 0 and 1, Contratada 2 without a Description; each alias repeats
 * one amount value.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    public enum DanyosEsteticosContinente
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("2500 €")]
        DosMilQuinientos,
        [Description("3000 €")]
        TresMil,
        Contratada,
        MayoresDeDiezAnyos2500 = DosMilQuinientos,
        MenoresDeDiezAnyos3000 = TresMil
    }
}
