/*
 * Names a session, a consent and a connection by string identifiers; none of the three is
 * validated here.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class DenegarConsentimientoBizumIDRequest
    {
        public string SessionId { get; set; }
        public string IdConsentimiento { get; set; }
        public string IdConexion { get; set; }
    }
}
