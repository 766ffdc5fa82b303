/*
 * Shows the confirmation screen for removing trust from an account as a fragment in the main tabs
 * frame. It hides the host activity's shared toolbar while resumed and shows it again once the
 * fragment stops.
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
    /// Hosted in mainTabsContentFrame under MainViewModel, and added to the back stack by the third
    /// argument, so Back returns to the previous screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasDesmarcarConfianzaConfirmacionView")]

    public class AgendaCuentasDesmarcarConfianzaConfirmacionView : BaseFragment<AgendaCuentasDesmarcarConfianzaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_desmarcar_confianza_confirmacion_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Searched on the activity rather than this fragment's view, because the toolbar lives
            // in the host layout that every tab screen shares.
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
            // Restored only after stopping, not in OnPause, so a merely paused screen keeps the
            // toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
