// Stand-in for MvvmCross's MvxSingleton: the base of its process-wide singletons (the IoC container,
// the Android setup singleton). ClearAllSingletons drops them all, so that the next use makes each
// anew, as a test that starts the app afresh asks.
namespace MvvmCross.Base
{
    public abstract class MvxSingleton : IDisposable
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();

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
        }
    }
}
