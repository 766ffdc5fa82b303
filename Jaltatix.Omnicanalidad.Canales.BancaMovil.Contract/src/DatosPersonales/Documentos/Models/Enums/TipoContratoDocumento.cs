/*
 * Contract document kinds carrying DescriptionAttribute text, read by reflection, which differs
 * from the member name for IBDirecto.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos.Models.Enums
{
    public enum TipoContratoDocumento
    {
        [Description("Contratos IBDirecto")]
        IBDirecto = 0,
        [Description("MIFID")]
        MIFID = 1
    }
}
