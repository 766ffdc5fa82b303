/*
 * Adds nothing to BaseViewModelArgs and declares no members of its own.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludPreguntaPreviaViewModelArgs : BaseViewModelArgs
    {

    }
}
