/*
 * Shows the error screen for a failed trust removal as a fragment in the main tabs frame. The
 * host's shared toolbar is hidden on every resume and shown again when the fragment stops.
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
    /// Placed in mainTabsContentFrame of the MainViewModel host and pushed on the back stack, so
    /// Back returns to the earlier screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasDesmarcarConfianzaErrorView")]

    public class AgendaCuentasDesmarcarConfianzaErrorView : BaseFragment<AgendaCuentasDesmarcarConfianzaErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_desmarcar_confianza_error_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity, since the toolbar is part of the host layout rather than
            // this fragment's view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.mainTabToolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so coming back to this screen hides the toolbar again.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
