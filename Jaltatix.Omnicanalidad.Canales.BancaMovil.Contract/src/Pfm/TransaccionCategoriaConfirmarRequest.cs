namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Confirms the category that is currently assigned to the given transaction.
    /// </summary>
    public class TransaccionCategoriaConfirmarRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }
    }
}
