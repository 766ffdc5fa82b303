/*
 * A currency as its ISO code and display symbol.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils
{
    public class MonedaDto
    {
        public string CodigoIso { get; set; }
        public string Simbolo { get; set; }
    }
}
