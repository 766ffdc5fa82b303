namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class MovimientoPendientePosicionCuentaFondoDto
    {
    }
}
