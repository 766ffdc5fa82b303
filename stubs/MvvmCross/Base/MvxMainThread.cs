// Part of the MvvmCross stand-in: hands work to the registered IMvxMainThreadAsyncDispatcher, or
// runs it at once where the host registered none.
namespace MvvmCross.Base
{
    internal static class MvxMainThread
    {
        internal static Task RunAsync(Func<Task> action)
        {
            var ioc = MvvmCross.IoC.MvxIoCProvider.Instance;
            if (ioc.CanResolve(typeof(IMvxMainThreadAsyncDispatcher)))
                return ((IMvxMainThreadAsyncDispatcher)ioc.Resolve(typeof(IMvxMainThreadAsyncDispatcher))).ExecuteOnMainThreadAsync(action);
            return action();
        }
    }
}
