// Stand-in for MvvmCross's MvxSplashScreenAppCompatActivity: the launcher activity of an MvvmCross
// app. On create it runs the app's setup (once) and shows its layout, if it names one; on resume it
// runs the app start, which opens the first view model's view.
using Android.OS;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views.AppCompat
{
    public abstract class MvxSplashScreenAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        protected const int NoContent = 0;

        private readonly int _resourceId;

        protected MvxSplashScreenAppCompatActivity(int resourceId = NoContent)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            base.OnCreate(bundle);
            if (_resourceId != NoContent)
                SetContentView(_resourceId);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
        }
    }
}
