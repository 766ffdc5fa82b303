namespace TorteZa.Core.ViewModels;

/// <summary>
/// Args para pasos de crear meta redondeo.
/// </summary>
public class CrearMetaAhorroRedondeoPasosViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// Meta is the goal data carried between the steps of the round-up flow.
    /// </summary>
    public MetaItemViewModel Meta { get; set; }
    /// <summary>
    /// IdOperacion is the identifier of the operation being created.
    /// </summary>
    public Guid IdOperacion { get; set; }

}
