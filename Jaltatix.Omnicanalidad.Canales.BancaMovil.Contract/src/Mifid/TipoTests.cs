/*
 * One Mifid test type, given both as a string code and as a TipoTestMifid value, with its
 * description.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class TipoTests
    {
        public string TipoTest { get; set; }

        public string DescripcionTipoTest { get; set; }
        public TipoTestMifid TipoTestMifid {get; set;}
    }
}
