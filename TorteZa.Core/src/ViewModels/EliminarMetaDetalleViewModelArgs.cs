namespace TorteZa.Core.ViewModels;
/// <summary>
/// Carries the goal, IBAN and account number, whose setters are assembly-internal.
/// </summary>
public class EliminarMetaDetalleViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public string Iban { get; internal set; }
    public string NumCuenta { get; internal set; }
}
