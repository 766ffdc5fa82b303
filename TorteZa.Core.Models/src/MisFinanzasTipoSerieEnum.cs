namespace TorteZa.Core.Models
{
    /// <summary>
    /// Which series of the personal finances a chart or list shows.
    /// </summary>
    public enum MisFinanzasTipoSerieEnum
    {
        Todos,
        Gastos,
        Ingresos,
        Neto,
        Excluidos,
        Normal,
        CategoriaEspecial
    }
}
