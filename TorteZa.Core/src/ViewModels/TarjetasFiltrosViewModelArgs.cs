using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Props para inicializar el ViewModel
/// </summary>
public class TarjetasFiltrosViewModelArgs
{
    /// <summary>
    /// Filter already chosen; passed in so the screen opens with it selected.
    /// </summary>
    public TarjetasFiltrosItemViewModel Filtro { get; set; }
    public string TarjetaAlias { get; set; }
    /// <summary>
    /// Kind of card being filtered: credit, debit or prepaid.
    /// </summary>
    public TipoTarjeta TipoTarjeta { get; set; }
}
