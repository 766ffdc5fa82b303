namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Splits an amount off an existing transaction into a new transaction with its own category.
    /// </summary>
    public class TransaccionDividirRequest
    {
        /// <summary>
        /// Identificador del movimiento que se va NO se va a dividir
        /// La transacción que se crea tiene la categoría por defecto EqualsNow
        /// </summary>
        public int IdTransaccion { get; set; }

        /// <summary>
        /// Identificador de la categoria del nuevo elemento que se va a crear
        /// </summary>
        public int IdCategoria { get; set; }

        /// <summary>
        /// Cantidad de la nueva transaccion que se va a crear
        /// </summary>
        public double Cantidad { get; set; }
    }
}
