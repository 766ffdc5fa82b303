namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Deletes one comment; both the transaction id and the comment id are sent.
    /// </summary>
    public class TransaccionComentarioEliminarRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }

        /// <summary>
        /// Identificador del comentario
        /// </summary>
        public int IdComentario { get; set; }
    }
}
