namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Changes the category of a transaction to the category with the given id.
    /// </summary>
    public class TransaccionCategoriaModificarRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }

        /// <summary>
        /// Identificador de la categoria
        /// </summary>
        public int IdCategoria { get; set; }
    }
}
