// Stand-in for MvvmCross's IMvxMainThreadAsyncDispatcher: runs work on the UI thread of the host.
namespace MvvmCross.Base
{
    public interface IMvxMainThreadAsyncDispatcher
    {
        Task ExecuteOnMainThreadAsync(Func<Task> action);
    }
}
