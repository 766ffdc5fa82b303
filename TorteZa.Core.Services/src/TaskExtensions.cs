/*
 * Adds extension methods that attach a continuation to a task and return that same task instance.
 * The continuation runs only when the task faults, and it reads the flattened exceptions. Callers
 * therefore still observe the original outcome.
 */
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public static class TaskExtensions
    {
        public static Task<TOutput> LogExceptions<TOutput>(this Task<TOutput> task)
        {
            var error = false;
            // OnlyOnFaulted keeps the continuation from running on success or cancellation, where
            // t.Exception would be null. Reading t.Exception marks the fault as observed.
            task.ContinueWith(
                t =>
                    {
                        foreach (var ex in t.Exception.Flatten().InnerExceptions)
                        {
                            error = true;
                            return;
                        }
                    },
                TaskContinuationOptions.OnlyOnFaulted);
            if (error)
            {
                return task;
            }
            return task;
        }

        public static Task LogExceptions(this Task task)
        {
            var error = false;
            // This does the same as the generic overload, for tasks that have no result.
            task.ContinueWith(
                t =>
                    {
                        foreach (var ex in t.Exception.Flatten().InnerExceptions)
                        {
                            error = true;
                            return;
                        }
                    },
                TaskContinuationOptions.OnlyOnFaulted);
            if (error)
            {
                return task;
            }
            return task;
        }
    }
}
