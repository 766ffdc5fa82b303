namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class DatosExtrasAltaCuentaFondoDto
    {
        public string CuentaFondo { get; set; }
        public EstadosAltaCuentaFondoEnum EstadoCuenta { get; set; }
    }
}
