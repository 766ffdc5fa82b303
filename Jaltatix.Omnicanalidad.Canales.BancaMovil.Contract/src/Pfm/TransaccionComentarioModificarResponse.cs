/*
 * Carries both the edited comment and its transaction, unlike the create response, which returns
 * only the comment.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    public class TransaccionComentarioModificarResponse : BaseApiResponse
    {
        /// <summary>
        /// Devolución de la transaccion-comentario
        /// </summary>
        public PfmComentario Comentario { get; set; }
        public PfmTransaccion Transaccion { get; set; }
    }
}
