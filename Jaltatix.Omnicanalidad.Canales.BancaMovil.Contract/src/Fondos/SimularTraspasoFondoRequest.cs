namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class SimularTraspasoFondoRequest
    {
        public decimal Importe { get; set; }
        public string IdCuentaFondo { get; set; }
        public string IdFondoOrigen { get; set; }
        public string NombreFondoOrigen { get; set; }
        public string IdFondoDestino { get; set; }
        public string NombreFondoDestino { get; set; }
        public string NombreCreador { get; set; }
        public TipoTraspaso Tipo { get; set; }
    }
}
