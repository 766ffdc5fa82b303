/*
 * Requests the Ong listing, sending only the session identifier.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class ConsultaListadoOngsRequest
    {
        public string SessionId { get; set; }
    }
}
