/*
 * Fragment in MainViewModel's content frame that shows the code layout without the activity
 * toolbar. The toolbar found in OnCreateView is hidden on resume and made visible again on pause,
 * so it is absent only while this screen is in the foreground.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumQRCodigoView")]
    public class BizumQRCodigoView : BaseFragment<BizumQRCodigoViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_codigo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar lives in the activity, not in this fragment's inflated view.
            toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            // Shown again here, so leaving this screen never leaves the shared toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
