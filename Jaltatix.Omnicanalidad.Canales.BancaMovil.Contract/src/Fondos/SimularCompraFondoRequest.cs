namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class SimularCompraFondoRequest
    {
        public string IdCuentaFondo { get; set; }
        public string IdFondo { get; set; }
        public decimal Importe { get; set; }
        public string NombreCreador { get; set; }
        public string NombreFondo { get; set; }
    }
}
