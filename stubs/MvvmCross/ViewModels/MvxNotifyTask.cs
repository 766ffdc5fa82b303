// Stand-in for MvvmCross's MvxNotifyTask: runs a task without the caller awaiting it; a failure is
// logged instead of going unobserved.
using Microsoft.Extensions.Logging;
using MvvmCross.Logging;

namespace MvvmCross.ViewModels
{
    public sealed class MvxNotifyTask
    {
        private MvxNotifyTask(Task task)
        {
            Task = task;
            _ = WatchAsync(task);
        }

        /// <summary>The task being run; awaiting it gives its outcome, failure included.</summary>
        public Task Task { get; }

        public bool IsNotCompleted => !Task.IsCompleted;

        public static MvxNotifyTask Create(Func<Task> asyncAction)
        {
            Task task;
            try
            {
                task = asyncAction();
            }
            catch (Exception e)
            {
                task = Task.FromException(e);
            }
            return new MvxNotifyTask(task);
        }

        public static MvxNotifyTask Create(Task task) => new MvxNotifyTask(task);

        private static async Task WatchAsync(Task task)
        {
            try
            {
                await task;
            }
            catch (Exception e)
            {
                MvxLogHost.Default?.LogError(e, "A task run through MvxNotifyTask failed");
            }
        }
    }
}
