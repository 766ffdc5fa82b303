// Stand-in for MvvmCross's MvxCommand: runs its action when CanExecute allows it.
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public abstract class MvxCommandBase
    {
        /// <summary>
        /// Handlers are held strongly here, unlike MvvmCross, whose default command helper keeps
        /// them by weak reference.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>A missing parameter stands for the default of T.</summary>
        protected static T Parameter<T>(object parameter) => parameter == null ? default : (T)parameter;
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action executeAction, Func<bool> canExecuteFunc = null)
        {
            _execute = executeAction;
            _canExecute = canExecuteFunc;
        }

        public bool CanExecute() => _canExecute == null || _canExecute();

        public bool CanExecute(object parameter) => CanExecute();

        public void Execute()
        {
            if (CanExecute())
                _execute();
        }

        public void Execute(object parameter) => Execute();
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);

        public bool CanExecute() => CanExecute(default(T));

        /// <summary>
        /// Parameter&lt;T&gt; only casts, so a parameter of another type, such as a string for an
        /// int command, throws here, where MvvmCross converts it first.
        /// </summary>
        bool ICommand.CanExecute(object parameter) => CanExecute(Parameter<T>(parameter));

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
                _execute(parameter);
        }

        public void Execute() => Execute(default(T));

        void ICommand.Execute(object parameter) => Execute(Parameter<T>(parameter));
    }
}
