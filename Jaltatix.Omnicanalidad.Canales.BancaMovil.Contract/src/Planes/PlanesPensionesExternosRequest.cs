/*
 * External pension plans request, carrying only an entity string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class PlanesPensionesExternosRequest
    {
        public string Entidad { get; set; }
    }
}
