/*
 * Adapts a string-parameter async handler to the MvvmCross command interface; Execute casts its
 * argument to string and starts OnExecute without awaiting the returned task.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.Actions
{
    public abstract class AbstractAction : IMvxViewModelCommand
    {
        public AbstractAction()
        {
        }

        public void Execute(object? parameter)
        {
            _ = OnExecute((string)parameter);
        }

        public abstract Task OnExecute(string parameter);

        public bool CanExecute(object? parameter)
        {
            // Always executable, so callers never need CanExecuteChanged.
            return true;
        }

        public event EventHandler? CanExecuteChanged;
    }
}
