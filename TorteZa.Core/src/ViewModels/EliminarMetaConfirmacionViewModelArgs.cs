namespace TorteZa.Core.ViewModels;
/// <summary>
/// Carries the goal, operation id and error flag into the confirmation screen.
/// </summary>
public class EliminarMetaConfirmacionViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }

    public string IdOperacion { get; set; }

    public bool HasError { get; set; }
}
