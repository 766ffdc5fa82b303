namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    /// <summary>
    /// Request Movimientos
    /// </summary>
    public class GetMisProductosRequest
    {
        /// <summary>
        /// NIP
        /// </summary>
        public string NIPTitular { get; set; }
    }
}
