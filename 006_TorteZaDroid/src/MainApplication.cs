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
        /// Starts the app again: the activity and those below it finish and the app start opens
        /// its first screen.
        /// </summary>
        public static void NavigateToAppStart(Activity activity)
        {
            activity.FinishAffinity();
            Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
        }
    }
}
