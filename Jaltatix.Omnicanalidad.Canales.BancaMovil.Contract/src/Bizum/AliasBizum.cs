/*
 * Pairs an alias string with its TipoAlias kind.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class AliasBizum
    {
        public string Alias { get; set; }
        public TipoAlias Tipo { get; set; }
    }
}
