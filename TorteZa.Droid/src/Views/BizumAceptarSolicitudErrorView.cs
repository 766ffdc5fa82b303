/*
 * Shows the Bizum request acceptance error in the main content frame, hiding the activity's main
 * toolbar from OnResume to OnPause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAceptarSolicitudErrorView")]
    public class BizumAceptarSolicitudErrorView : BaseFragment<BizumAceptarSolicitudErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_aceptar_solicitud_error;

        AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Taken from the activity because the toolbar sits outside this fragment's layout.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            // Shown again before base.OnPause, so the toolbar is visible as soon as this fragment
            // pauses.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
