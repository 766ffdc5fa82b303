// Stand-in for MvvmCross's MvxAsyncCommand: runs an asynchronous action when CanExecute allows it.
// With awaitIsBusy (the default) the command counts as running until the action's task ends and
// raises CanExecuteChanged as it starts and ends; unless allowConcurrentExecutions, it can't run
// again meanwhile. With executeDoInBackground the action runs on a thread-pool thread. Execute
// (the ICommand form) runs it without waiting, a failure logged rather than lost.
using System.Windows.Input;
using MvvmCross.ViewModels;

namespace MvvmCross.Commands
{
    public abstract class MvxAsyncCommandBase : MvxCommandBase
    {
        private readonly bool _allowConcurrentExecutions;
        private readonly bool _awaitIsBusy;
        private int _running;

        protected MvxAsyncCommandBase(bool allowConcurrentExecutions, bool awaitIsBusy)
        {
            _allowConcurrentExecutions = allowConcurrentExecutions;
            _awaitIsBusy = awaitIsBusy;
        }

        protected bool Blocked => !_allowConcurrentExecutions && Volatile.Read(ref _running) > 0;

        protected async Task RunAsync(Func<Task> action)
        {
            if (!_awaitIsBusy)
            {
                await action();
                return;
            }
            Interlocked.Increment(ref _running);
            RaiseCanExecuteChanged();
            try
            {
                await action();
            }
            finally
            {
                Interlocked.Decrement(ref _running);
                RaiseCanExecuteChanged();
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        /// <summary>
        /// No cancellation reaches the action here, unlike MvvmCross, whose MvxAsyncCommand also
        /// takes a Func&lt;CancellationToken, Task&gt; and cancels it through CancelExecution.
        /// </summary>
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private readonly bool _executeDoInBackground;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false,
            bool awaitIsBusy = true, bool executeDoInBackground = false)
            : base(allowConcurrentExecutions, awaitIsBusy)
        {
            _execute = execute;
            _canExecute = canExecute;
            _executeDoInBackground = executeDoInBackground;
        }

        public bool CanExecute() => !Blocked && (_canExecute == null || _canExecute());

        public bool CanExecute(object parameter) => CanExecute();

        public Task ExecuteAsync(object parameter = null)
        {
            if (!CanExecute())
                return Task.CompletedTask;
            return RunAsync(_executeDoInBackground ? () => Task.Run(_execute) : _execute);
        }

        public void Execute() => Execute(null);

        public void Execute(object parameter) => MvxNotifyTask.Create(ExecuteAsync(parameter));
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false,
            bool awaitIsBusy = true)
            : base(allowConcurrentExecutions, awaitIsBusy)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter) => !Blocked && (_canExecute == null || _canExecute(parameter));

        public bool CanExecute() => CanExecute(default(T));

        bool ICommand.CanExecute(object parameter) => CanExecute(Parameter<T>(parameter));

        public Task ExecuteAsync(T parameter)
        {
            if (!CanExecute(parameter))
                return Task.CompletedTask;
            return RunAsync(() => _execute(parameter));
        }

        public void Execute(T parameter) => MvxNotifyTask.Create(ExecuteAsync(parameter));

        public void Execute() => Execute(default(T));

        void ICommand.Execute(object parameter) => Execute(Parameter<T>(parameter));
    }
}
