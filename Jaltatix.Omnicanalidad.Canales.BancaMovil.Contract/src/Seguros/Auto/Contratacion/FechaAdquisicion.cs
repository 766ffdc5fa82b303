/*
 * Purchase-date answers with Spanish Description text; Indefinido is -1 and options are 1 to 3, so
 * the default 0 names no member.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public enum FechaAdquisicion
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("Más de 2 meses")]
        MayorDosMeses = 1,
        [Description("Menos de 2 meses")]
        MenorDosMeses = 2,
        [Description("Aún no está comprado")]
        NoComprado = 3
    }
}
