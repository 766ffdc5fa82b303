namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Replaces the text of an existing comment, identified by transaction id and comment id.
    /// </summary>
    public class TransaccionComentarioModificarRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }

        /// <summary>
        /// Identificador del comentario
        /// </summary>
        public int IdComentario { get; set; }

        /// <summary>
        /// String del comentario
        /// </summary>
        public string Comentario { get; set; }
        public string Descripcion { get; set; }
    }
}
