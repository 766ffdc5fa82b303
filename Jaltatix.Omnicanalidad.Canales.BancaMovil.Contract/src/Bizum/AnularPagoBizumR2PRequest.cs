/*
 * Cancels an R2P Bizum operation. It gives both the original amount and the amount being
 * cancelled, plus the reason.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class AnularPagoBizumR2PRequest 
    {
        public string SessionId { get; set; }
        public string IdReferenciaOperacion { get; set; }
        public decimal ImporteOperacionOriginal { get; set; }
        public decimal ImporteOperacionAnulacion { get; set; }
        public MotivoAnulacionType MotivoAnulacion { get; set; }
    }
}
