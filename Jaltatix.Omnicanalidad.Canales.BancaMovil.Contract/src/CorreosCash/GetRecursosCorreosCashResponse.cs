/*
 * Response with a single information string; it does not derive from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetRecursosCorreosCashResponse 
    {
        public string Informacion { get; set; }
    }
}
