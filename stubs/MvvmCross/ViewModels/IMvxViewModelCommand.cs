// Stand-in for IMvxViewModelCommand: a command a view model exposes, the plain ICommand contract.
using System.Windows.Input;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModelCommand : ICommand
    {
    }
}
