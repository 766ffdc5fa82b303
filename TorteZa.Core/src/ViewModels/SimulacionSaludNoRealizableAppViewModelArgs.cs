/*
 * Carries no members of its own beyond those of BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludNoRealizableAppViewModelArgs : BaseViewModelArgs
    {

    }
}
