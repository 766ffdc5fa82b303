/*
 * Insurer answers -1, 1 and 2; the aliases carry no Description, and ToString on a shared value
 * may return either name.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public enum TipoAseguradora
    {
        [Description("Indefinido")]
        Indefinido = -1,
        [Description("Sí, en el grupo CYVELIN")]
        Cyvelin = 1,
        [Description("Sí, en otra compañía")]
        Otra = 2,
        Otras = Otra,
        SiCyvelin = Cyvelin,
        SiOtroGrupo = Otra
    }
}
