namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class FeedMovimientosRequest
    {
        public List<int> Categorias { get; set; }
        public bool ExcluirCatExcluded { get; set; }
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
        public double? ImporteDesde { get; set; }
        public double? ImporteHasta { get; set; }
        public int Skip { get; set; }
        public string TextoBusqueda { get; set; }
        public string TipoTransaccion { get; set; }
    }
}
