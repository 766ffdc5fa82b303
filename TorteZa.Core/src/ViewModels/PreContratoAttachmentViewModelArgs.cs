/*
 * Input for PreContratoAttachmentViewModel: the simulation id and a flag that selects the
 * download.
 */
namespace TorteZa.Core.ViewModels
{
    public class PreContratoAttachmentViewModelArgs
    {
        public string IdSimulacion { get; set; }

        public bool IsResumen { get; set; }
    }
}
