using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The public home: the screen the app starts at, before any sign-in.
    /// </summary>
    [Register("torteza.droid.views.HomePublicV2View")]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomePublicV2View : BaseActivity<HomePublicV2ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.v_home_public_v2);
        }
    }
}
