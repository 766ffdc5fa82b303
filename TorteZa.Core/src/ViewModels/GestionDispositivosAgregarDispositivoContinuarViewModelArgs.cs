namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for step 2 of adding a device.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoContinuarViewModelArgs : BaseViewModelArgs
    {
    }
}
