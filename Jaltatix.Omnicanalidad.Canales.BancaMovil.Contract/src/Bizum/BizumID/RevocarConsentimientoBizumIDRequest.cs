/*
 * Identifies one consent by session, mobile and consent identifier, all plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class RevocarConsentimientoBizumIDRequest
    {
        public string SessionId { get; set; }
        public string MovilUsuario { get; set; }
        public string IdConsentimiento { get; set; }
    }
}
