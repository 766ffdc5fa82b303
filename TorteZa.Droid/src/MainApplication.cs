using System;
using Android.App;
using Android.Runtime;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using TorteZa.Core;

namespace TorteZa.Droid
{
    /// <summary>
    /// The Android app: names the MvvmCross setup that starts the core App.
    /// </summary>
    [Application]
    public class MainApplication : MvxAndroidApplication<Setup, App>
    {
        public MainApplication()
        {
        }

        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Starts the app again: the app start opens its first screen while the activity is still
        /// on top (the first screen's loading reads the activity on top), then the activity and
        /// those below it finish.
        /// </summary>
        public static void NavigateToAppStart(Activity activity)
        {
            Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
            activity.FinishAffinity();
        }
    }
}
