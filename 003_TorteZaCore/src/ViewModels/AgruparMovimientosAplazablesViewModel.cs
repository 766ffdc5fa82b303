namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// First screen of the deferral of grouped movements, opened from the operations with the
    /// account chosen on the accounts screen, or with none.
    /// </summary>
    public class AgruparMovimientosAplazablesViewModel : BaseViewModel<AgruparMovimientosAplazablesViewModelArgs>
    {
    }
}
