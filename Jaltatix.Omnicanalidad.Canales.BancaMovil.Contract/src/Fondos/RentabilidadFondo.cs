namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Return of one fund of the account. No caller reads its fields yet.
    /// </summary>
    public class RentabilidadFondo
    {
    }
}
