namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the cash deposit step: only the analytics properties travel in.
    /// </summary>
    public class CorreosCashIngresarEfectivoViewModelArgs : BaseViewModelArgs
    {
    }
}
