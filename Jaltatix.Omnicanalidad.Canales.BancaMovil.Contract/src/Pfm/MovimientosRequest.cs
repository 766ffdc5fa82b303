namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class MovimientosRequest
    {
        public DateTime? FechaFin { get; set; }
        public DateTime? FechaInicio { get; set; }
        public double? ImporteMax { get; set; }
        public double? ImporteMin { get; set; }
        public int ProductoId { get; set; }
    }
}
