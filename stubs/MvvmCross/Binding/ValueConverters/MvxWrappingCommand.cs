// Stand-in for MvvmCross's MvxWrappingCommand: a command that runs another with a fixed parameter.
using System.Windows.Input;

namespace MvvmCross.Binding.ValueConverters
{
    public class MvxWrappingCommand : ICommand
    {
        readonly ICommand wrapped;
        readonly object commandParameterOverride;

        public MvxWrappingCommand(ICommand wrapped, object commandParameterOverride)
        {
            this.wrapped = wrapped;
            this.commandParameterOverride = commandParameterOverride;
        }

        public event EventHandler CanExecuteChanged
        {
            // Attached straight to the wrapped command; MvvmCross re-raises the event with itself
            // as sender.
            add { if (wrapped != null) wrapped.CanExecuteChanged += value; }
            remove { if (wrapped != null) wrapped.CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter) => wrapped != null && wrapped.CanExecute(commandParameterOverride);

        public void Execute(object parameter) => wrapped?.Execute(commandParameterOverride);
    }
}
