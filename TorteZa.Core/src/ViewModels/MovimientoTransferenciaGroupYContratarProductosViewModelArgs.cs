/*
 * Pairs a typed group of transfer movement view models with an argument class holding three
 * settable text properties.
 */
namespace TorteZa.Core.ViewModels;

public class MovimientoTransferenciaGroup : TorteZa.Core.Models.ItemGroup<TorteZa.Core.ViewModels.ConsultaTransferenciasMovimientoViewModel>
{
    /// <summary>
    /// Adds no logic of its own; order, key and items go unchanged to the ItemGroup base
    /// constructor.
    /// </summary>
    public MovimientoTransferenciaGroup(int orden, string key, System.Collections.Generic.IEnumerable<TorteZa.Core.ViewModels.ConsultaTransferenciasMovimientoViewModel> items)
        : base(orden, key, items)
    {
    }
}
public class ContratarProductosViewModelArgs : TorteZa.Core.ViewModels.BaseViewModelArgs
{
    public string Title { get; set; }
    public string PreviousPage { get; set; }
    public string ProcessOrigin { get; set; }
    /// <summary>
    /// Sets nothing, so Title, PreviousPage and ProcessOrigin stay null until assigned.
    /// </summary>
    public ContratarProductosViewModelArgs()
    {
    }
}
