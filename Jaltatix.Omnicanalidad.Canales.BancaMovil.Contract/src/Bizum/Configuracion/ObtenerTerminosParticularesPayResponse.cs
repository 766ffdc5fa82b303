/*
 * Same shape as ObtenerTerminosGdprPayResponse: an integer Version and an Html string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion
{
    public class ObtenerTerminosParticularesPayResponse : BaseApiResponse
    {
        public int Version { get; set; }
        public string Html { get; set; }
    }

}
