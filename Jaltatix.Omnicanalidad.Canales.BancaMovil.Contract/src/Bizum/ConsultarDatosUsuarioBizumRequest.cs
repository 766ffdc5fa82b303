/*
 * Asks for Bizum user data, identified only by session.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class ConsultarDatosUsuarioBizumRequest 
    {
        public string SessionId { get; set; }
    }
}
