namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Fixed income breakdown entry of a fund. No caller reads its fields yet.
    /// </summary>
    public class RentaFijaFondo
    {
    }
}
