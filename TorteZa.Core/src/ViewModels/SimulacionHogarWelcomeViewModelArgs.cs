/*
 * Declares an argument type that adds no members to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarWelcomeViewModelArgs : BaseViewModelArgs
    {
        public SimulacionHogarWelcomeViewModelArgs() { }
    }
}
