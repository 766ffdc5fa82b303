using Fido2Xamarin.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for removing a registered device: the device.
    /// </summary>
    public class GestionDispositivosEliminarViewModelArgs : BaseViewModelArgs
    {
        public Device Dispositivo { get; set; }
    }
}
