/*
 * Hides the activity's toolbar for the time this fragment screen is resumed and shows it again
 * when the screen stops. The toolbar is cached in OnCreateView, which runs before OnResume, and
 * the same reference is used by OnResume and OnStop.
 */
using Android.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented in home_content of the MainViewModel activity and added to the back stack, so Back
    /// leaves this screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoView : BaseFragment<GestionDispositivosAgregarDispositivoViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = base.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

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
            // Setting Visible here hands the toolbar back to the next screen; without it the
            // toolbar would stay hidden after leaving.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
