/*
 * Carries the transfer data, including the started signing operation, from the detail screen to
 * the signing screen.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosFirmaViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
    }
}
