// Stand-in for the CurrentActivity plugin (Plugin.CurrentActivity): the activity on top of the app's
// back stack, and the app context.
using Android.App;
using Android.Content;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        Context AppContext { get; }

        void Init(Application application);

        void Init(Activity activity, Android.OS.Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        static readonly Lazy<ICurrentActivity> implementation = new(() => new CurrentActivityImplementation());

        public static ICurrentActivity Current => implementation.Value;

        sealed class CurrentActivityImplementation : ICurrentActivity
        {
            Activity set;

            /// <summary>The activity set last, while it is on the back stack; else the one on top.</summary>
            public Activity Activity
            {
                get => set != null && !set.IsDestroyed ? set : ActivityThread.Current;
                set => set = value;
            }

            public Context AppContext => Application.Context;

            public void Init(Application application)
            {
            }

            public void Init(Activity activity, Android.OS.Bundle bundle) => set = activity;
        }
    }
}
