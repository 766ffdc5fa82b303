namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Movements shown under one heading, e.g. a month; ordering and key come from ItemGroup.
    /// </summary>
    public class MovimientoGroup : TorteZa.Core.Models.ItemGroup<MovimientoViewModel>
    {
        public MovimientoGroup(int orden, string key, System.Collections.Generic.IEnumerable<MovimientoViewModel> items)
            : base(orden, key, items)
        {
        }
    }
}
