/*
 * Same shape as ObtenerTerminosGdprPayRequest: a single optional integer Version.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion
{
    public class ObtenerTerminosParticularesPayRequest
    {
        public int? Version { get; set; }
    }

}
