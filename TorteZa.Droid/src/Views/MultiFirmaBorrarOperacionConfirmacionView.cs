/*
 * Presents a fragment for MultiFirmaBorrarOperacionConfirmacionViewModel and hides the host
 * activity's shared toolbar while it is on screen. The toolbar is looked up once in OnCreateView,
 * hidden on every OnResume and shown again in OnStop.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;


namespace TorteZa.Droid.Views
{
    [Register("torteza.droid.views.MultiFirmaBorrarOperacionConfirmacionView")]
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class MultiFirmaBorrarOperacionConfirmacionView : BaseFragment<MultiFirmaBorrarOperacionConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.multiFirma_borrar_operacion_confirmacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The lookup is on the activity, not on the fragment's own view, so it finds the
            // host's toolbar; the activity layout must contain this id, or the visibility changes
            // later throw on a null reference.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }
      
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored in OnStop rather than OnPause, so it stays hidden while the
            // fragment is only paused and comes back once the fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
