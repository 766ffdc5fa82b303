/*
 * Pairs a TipoOperacion with its identifying value string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class IdentificacionTipoOperacion 
    {
        public TipoOperacion TipoOperacion { get; set; }
        public string Valor { get; set; }
    }
}
