namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class SimularAltaCuentaFondoRequest
    {
        public string IdCuenta { get; set; }
        public string NombreCreador { get; set; }
    }
}
