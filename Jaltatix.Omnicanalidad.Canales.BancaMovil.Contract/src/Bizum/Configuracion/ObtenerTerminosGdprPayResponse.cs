/*
 * Returns the version number with its HTML body; Version here is non-nullable, unlike
 * ObtenerTerminosGdprPayRequest.Version.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion
{
    public class ObtenerTerminosGdprPayResponse : BaseApiResponse
    {
        public int Version { get; set; }
        public string Html { get; set; }
    }

}
