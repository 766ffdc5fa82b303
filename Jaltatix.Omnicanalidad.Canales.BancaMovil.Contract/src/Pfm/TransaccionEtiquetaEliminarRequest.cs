namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Removes one tag, identified by its id, from a transaction.
    /// </summary>
    public class TransaccionEtiquetaEliminarRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }


        /// <summary>
        /// Identificador de la etiqueta
        /// </summary>
        public int IdEtiqueta { get; set; }
    }
}
