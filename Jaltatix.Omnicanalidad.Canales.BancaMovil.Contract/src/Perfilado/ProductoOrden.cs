namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Dta con la información de orden modificada de los productos de un cliente,
    /// </summary>
    public class ProductoOrden
    {
        /// <summary>
        /// Obtiene o establece la clase de cuenta o tarjeta
        /// </summary>
        public string ClaseCuenta { get; set; }

        /// <summary>
        /// Obtiene o establece el número de cuenta o tarjeta
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Orden de prioridad del producto
        /// </summary>
        public int Orden { get; set; }
    }
}
