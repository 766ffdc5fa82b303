/*
 * Hides the host activity's toolbar while this fragment screen is resumed and restores it when the
 * screen stops. OnCreateView stores the toolbar found on the activity, OnResume sets it to Gone
 * and OnStop sets it to Visible; OnPause only calls the base class.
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
    /// MvvmCross shows this fragment in the home_content container of MainViewModel's activity and
    /// adds it to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoSinBiometriaView : BaseFragment<GestionDispositivosAgregarDispositivoSinBiometriaViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_sin_biometria_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The inflated root view is only returned, so it stays a local and no field keeps it.
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Searched on the activity, so it finds the toolbar that lives outside this fragment's
            // layout.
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
