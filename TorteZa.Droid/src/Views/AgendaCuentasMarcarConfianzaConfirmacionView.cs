/*
 * Shows the confirmation screen after an account is marked as trusted, as a fragment in the main
 * tabs frame. While resumed it hides the host's shared toolbar, and it shows the toolbar again
 * when the fragment stops.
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
    /// Hosted under MainViewModel in mainTabsContentFrame and pushed on the back stack, so Back
    /// returns to the previous screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasMarcarConfianzaConfirmacionView")]

    public class AgendaCuentasMarcarConfianzaConfirmacionView : BaseFragment<AgendaCuentasMarcarConfianzaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_marcar_confianza_confirmacion_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Searched on the activity, because the toolbar sits in the host layout and not in
            // this fragment's view.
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
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden while the
            // fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
