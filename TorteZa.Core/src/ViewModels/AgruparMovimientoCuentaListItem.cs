namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The account whose movements are grouped for deferral, as the grouping detail shows it.
    /// </summary>
    public class AgruparMovimientoCuentaListItem
    {
        public string Alias { get; set; }
    }
}
