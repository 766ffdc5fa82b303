/*
 * Rejects a post-login step, quoting the PostLoginId from PostLoginResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class PostLoginRechazoRequest
    {
        public string PostLoginId { get; set; }
    }
}
