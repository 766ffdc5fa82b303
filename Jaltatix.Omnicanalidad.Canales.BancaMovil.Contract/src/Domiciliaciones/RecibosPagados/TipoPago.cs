namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    /// <summary>
    /// Payment kinds 0-2 for paid receipts.
    /// </summary>
    public enum TipoPago
    {
        CargoEnCuenta = 0,
        Domiciliado = 1,
        SinPagos = 2
    }
}
