/*
 * Shows the detail screen for removing trust from an account inside the main tabs frame. While it
 * is resumed, the activity's shared toolbar is hidden, and it is made visible again when the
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
    /// The third argument adds this fragment to the back stack, so Back leaves it for the screen
    /// shown before in mainTabsContentFrame.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasDesmarcarConfianzaDetalleView")]

    public class AgendaCuentasDesmarcarConfianzaDetalleView : BaseFragment<AgendaCuentasDesmarcarConfianzaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_desmarcar_confianza_detalle_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found through Activity because mainTabToolbar belongs to the host layout, not to
            // this fragment's inflated view.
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
            // Visibility comes back in OnStop, after the fragment is fully off screen; OnPause
            // alone leaves it hidden.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
