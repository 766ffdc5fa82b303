/*
 * Rejects the fraud case IdFraude, giving a MotivoRechazoDto reason.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class RechazoBizumRequest 
    {
        public string IdFraude { get; set; }
        public MotivoRechazoDto MotivoRechazo { get; set; }
    }
}
