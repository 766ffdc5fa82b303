/*
 * Optional custom error text. When it is null, the error screen shows its localized default.
 */
namespace TorteZa.Core.ViewModels
{
    public class BizumQRSolicitudErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }
}
