/*
 * Shows the access key change error screen as a fragment in the main view's content frame, using
 * the layout given by FragmentId. While the fragment is resumed it hides the host activity's
 * shared toolbar, and it shows the toolbar again when the fragment stops.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    public class CambiarClaveAccesoErrorView : BaseFragment<CambiarClaveAccesoErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.cambiarclaveaccesoerrorview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity rather than this fragment's layout, so it
            // is looked up on Activity and not on the inflated view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.mainActivityToolbar);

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
            // The toolbar is restored in OnStop rather than in OnPause, so it stays hidden while
            // the fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
