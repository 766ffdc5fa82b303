namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Dialog telling that a product cannot be contracted.
    /// </summary>
    public class ContratarProductoNoDisponibleAlertViewModel : BaseViewModel
    {
    }
}
