namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class MovimientoDetalleRequest
    {
        public int IdTransaccion { get; set; }
        public bool EsMovOtroBanco { get; set; }
        public string IdMovimiento { get; set; }
    }
}
