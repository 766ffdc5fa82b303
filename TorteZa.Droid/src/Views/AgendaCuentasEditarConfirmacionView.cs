/*
 * Shows the confirmation screen after an account edit, inside the main tabs frame. The shared
 * toolbar of the host activity stays hidden while the fragment is resumed and is shown again on
 * stop.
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
    /// The third argument puts the fragment on the back stack, so Back returns to the screen it
    /// replaced in mainTabsContentFrame.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasEditarConfirmacionView")]

    public class AgendaCuentasEditarConfirmacionView : BaseFragment<AgendaCuentasEditarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_editar_confirmacion_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Taken from the activity because the toolbar belongs to the host layout that this
            // fragment shares.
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
            // Made visible again only once the fragment has stopped, so a paused screen keeps the
            // toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
