/*
 * Carries the parsed and raw registration notification metadata plus the device name to the
 * confirmation screen.
 */
namespace TorteZa.Core.ViewModels
{
    using TorteZa.Core.Models;

    public class GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModelArgs
    {
        public ControlDispositivosRegistroNotificationMetadata Metadata { get; set; }

        public string RawMetadata { get; set; }

        public string DeviceName { get; set; }
    }
}
