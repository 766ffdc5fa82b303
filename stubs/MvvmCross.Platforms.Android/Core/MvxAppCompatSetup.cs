// Stand-in for MvvmCross's MvxAppCompatSetup: the Android start-up for AppCompat hosts.
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAppCompatSetup<TApplication> : MvxAndroidSetup<TApplication> where TApplication : MvxApplication, new()
    {
    }
}
