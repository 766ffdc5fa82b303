/*
 * Shows the confirmation screen after an account is deleted, in the main tabs frame. It hides the
 * host activity's shared toolbar while resumed and shows it again once the fragment stops.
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
    /// The third argument adds the fragment to the back stack, so Back returns to the screen it
    /// replaced in mainTabsContentFrame.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasEliminarConfirmacionView")]

    public class AgendaCuentasEliminarConfirmacionView : BaseFragment<AgendaCuentasEliminarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_eliminar_confirmacion_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found on the activity because mainTabToolbar is part of the host layout, not this
            // fragment's view.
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
            // Restored after stopping rather than on pause, so the toolbar stays hidden while the
            // screen is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
