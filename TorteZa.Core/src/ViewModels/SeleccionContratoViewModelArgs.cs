namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation arguments for contract selection.
/// </summary>
public class SeleccionContratoViewModelArgs
{
    /// <summary>
    /// When true, selection leads to the Beltelin home instead of the regular one.
    /// </summary>
    public bool AccesoBeltelin { get; set; }
}
