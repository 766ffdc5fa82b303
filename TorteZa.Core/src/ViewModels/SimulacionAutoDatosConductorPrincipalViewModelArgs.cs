/*
 * Wizard-step arguments carrying a single, settable DatosSeguroAuto data object.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosConductorPrincipalViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }
}
