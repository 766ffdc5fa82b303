namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class GetMovimientosPendientesSaldoFondoRequest
    {
        public string IdFondo { get; set; }
        public string NombreFondo { get; set; }
    }
}
