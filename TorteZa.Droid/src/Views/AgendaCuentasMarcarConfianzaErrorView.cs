/*
 * Shows the error screen for a failed attempt to mark an account as trusted, in the main tabs
 * frame. The host activity's shared toolbar is hidden on resume and shown again on stop.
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
    /// The third argument adds this fragment to the back stack, so Back returns to the screen it
    /// replaced.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasMarcarConfianzaErrorView")]

    public class AgendaCuentasMarcarConfianzaErrorView : BaseFragment<AgendaCuentasMarcarConfianzaErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_marcar_confianza_error_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity because mainTabToolbar belongs to the host layout shared
            // by the tab screens.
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
            // Made visible only once the fragment has stopped, so a paused screen keeps the
            // toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
