using Android.App;
using Android.Runtime;
using MvvmCross.Platforms.Android.Views.AppCompat;

namespace TorteZa.Droid
{
    /// <summary>
    /// The launcher: runs the MvvmCross setup and the app start, which opens the public home. It
    /// keeps no place in the back stack.
    /// </summary>
    [Register("torteza.droid.SplashScreen")]
    [Activity(MainLauncher = true, NoHistory = true)]
    public class SplashScreen : MvxSplashScreenAppCompatActivity
    {
    }
}
