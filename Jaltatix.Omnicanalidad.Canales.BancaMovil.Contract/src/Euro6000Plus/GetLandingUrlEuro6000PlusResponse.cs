/*
 * Returns a landing URL and an auth token, both as plain strings that are not checked here.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class GetLandingUrlEuro6000PlusResponse
    {
        public string LandingUrl { get; set; }

        public string AuthToken { get; set; }
    }
}
