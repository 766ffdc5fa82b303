/*
 * Carries the goal and operation id to the goal-resume summary screen.
 */
namespace TorteZa.Core.ViewModels;

public class ReanudarMetaResumenViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public string IdOperacion { get; set; }
}
