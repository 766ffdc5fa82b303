namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Adds a new comment with the given text to the given transaction.
    /// </summary>
    public class TransaccionComentarioCrearRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }

        /// <summary>
        /// String del comentario
        /// </summary>
        public string Comentario { get; set; }
    }
}
