/*
 * Shows the signature key change error screen as a fragment in the main view's content frame,
 * using the layout given by FragmentId. The host activity's toolbar is hidden each time the
 * fragment resumes and shown again when it stops.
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
    public class CambiarClaveFirmaErrorView : BaseFragment<CambiarClaveFirmaErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.cambiarclavefirmaerrorview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar lives in the host activity's layout, so it is looked up through Activity
            // and not through the fragment's inflated view.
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
            // The toolbar is restored in OnStop rather than in OnPause, so it stays hidden for as
            // long as the fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
