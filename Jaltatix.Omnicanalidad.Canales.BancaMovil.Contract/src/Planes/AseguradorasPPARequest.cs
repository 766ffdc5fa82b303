/*
 * Request for the insurer list, carrying only an entity string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AseguradorasPPARequest
    {
        public string Entidad { get; set; }
    }
}
