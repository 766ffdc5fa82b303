namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries only the base argument data, such as Flat, into the SMS signing of a new device.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoFirmaSMSViewModelArgs : BaseViewModelArgs
    {
    }
}
