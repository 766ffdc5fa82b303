/*
 * Returns only the created comment as a PfmComentario, not the whole transaction it belongs to.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    public class TransaccionComentarioCrearResponse : BaseApiResponse
    {
        /// <summary>
        /// Devolución del comentario
        /// </summary>
        public PfmComentario Comentario { get; set; }
    }
}
