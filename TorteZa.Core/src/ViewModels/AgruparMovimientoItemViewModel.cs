namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A deferred movement of the grouping flow. The flow's screens hand the list on from step to
    /// step and read nothing from its rows.
    /// </summary>
    public class AgruparMovimientoItemViewModel
    {
    }
}
