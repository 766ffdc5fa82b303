// Stand-in for MvvmCross's MvxSingleton: the base of its process-wide singletons (the IoC container,
// the Android setup singleton). ClearAllSingletons drops them all, so that the next use makes each
// anew, as a test that starts the app afresh asks. It also starts a new run of the app for its
// caller: work (tasks, timers, threads) keeps the run in which it began, as a thread keeps its
// process, so that work of an earlier run that goes on finds that run's singletons, not the new ones.
namespace MvvmCross.Base
{
    public abstract class MvxSingleton : IDisposable
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();
        private static readonly AsyncLocal<object> CurrentRun = new AsyncLocal<object>();
        private static object _lastRun = new object();

        /// <summary>The run of the app that the calling work belongs to; the latest for work of none.</summary>
        protected static object Run => CurrentRun.Value ?? _lastRun;

        protected MvxSingleton()
        {
            lock (Singletons)
                Singletons.Add(this);
        }

        public void Dispose() => Dispose(true);

        /// <summary>Where a singleton stops being the instance.</summary>
        protected virtual void Dispose(bool isDisposing)
        {
        }

        public static void ClearAllSingletons()
        {
            MvxSingleton[] singletons;
            lock (Singletons)
            {
                singletons = Singletons.ToArray();
                Singletons.Clear();
            }
            foreach (var singleton in singletons)
                singleton.Dispose();
            CurrentRun.Value = _lastRun = new object();
        }
    }
}
