namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    /// <summary>
    /// Receipt kinds 1-4, then Ordinario 5 and Amarillo 6, which are numbered implicitly.
    /// </summary>
    public enum TipoRecibo
    {
        Core = 1,
        N19 = 2,
        B2B = 3,
        Vacio = 4,
        Ordinario,
        Amarillo
    }
}
