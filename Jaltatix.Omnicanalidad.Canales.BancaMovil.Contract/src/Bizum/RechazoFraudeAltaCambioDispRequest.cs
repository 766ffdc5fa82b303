/*
 * Same shape as RechazoBizumRequest: a fraud id and a rejection reason.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class RechazoFraudeAltaCambioDispRequest
    {
        public string IdFraude { get; set; }
        public MotivoRechazoDto MotivoRechazo { get; set; }
    }
}
