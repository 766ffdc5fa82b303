/*
 * Declares Euro6000WelcomeViewModelArgs, which adds no members to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels
{
    public class Euro6000WelcomeViewModelArgs : BaseViewModelArgs
    {
    }
}
