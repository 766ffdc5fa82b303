/*
 * Returns a BIC and its entity, together with the BaseApiResponse fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerBicResponse : BaseApiResponse
    {
        public string Bic { get; set; }

        public string Entidad { get; set; }
    }
}
