/*
 * Wizard contract: an async cancel request returning a bool, plus read-only flags for cancel and
 * back controls.
 */
namespace TorteZa.Core.ViewModels
{
    public interface IBaseWizardViewModel : IBaseViewModel
    {
        Task<bool> OnCancelRequested();

        bool UsarAspaParaCancelar { get; }

        bool UsarSoloFlechaAtras { get; }

        bool EliminarAspaCancelar { get; }
    }
}
