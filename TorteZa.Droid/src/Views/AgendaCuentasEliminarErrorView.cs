/*
 * Shows the error screen for a failed account deletion inside the main tabs frame. The shared
 * toolbar of the host activity is hidden on each resume and shown again on stop.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Placed in mainTabsContentFrame and added to the back stack, so Back leaves this error screen
    /// for the earlier one.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasEliminarErrorView")]

    public class AgendaCuentasEliminarErrorView : BaseFragment<AgendaCuentasEliminarErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_eliminar_error_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Taken from the activity, since the toolbar belongs to the host layout rather than
            // this view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.mainTabToolbar);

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
            // Visible again only once the fragment stops; OnPause leaves the toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
