/*
 * Returns the PostLoginId that PostLoginRechazoRequest later quotes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class PostLoginResponse
    {
        public string PostLoginId { get; set; }
    }
}
