/*
 * Returns Valido, which defaults to false; this class does not derive from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class PostValidarLimitesResponse
    {
        public bool Valido { get; set; }
    }

}
