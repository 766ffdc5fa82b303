/*
 * Keeps the activity's toolbar hidden while this fragment screen is resumed and restores it when
 * the screen stops. The toolbar is fetched once in OnCreateView; OnResume hides it and OnStop
 * shows it, while OnPause only forwards to the base class.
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
    /// Placed in the home_content container of MainViewModel's activity and recorded on the back
    /// stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarNecesitoAyudaView : BaseFragment<GestionDispositivosAgregarNecesitoAyudaViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_necesito_ayuda_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found through the activity, since the toolbar lies outside the layout this fragment
            // inflates.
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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
