/*
 * Hides the host activity's toolbar for as long as this fragment screen is resumed and shows it
 * again when the screen stops. OnCreateView caches the toolbar, OnResume sets it to Gone, and
 * OnStop sets it back to Visible.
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
    /// MvvmCross hosts this fragment in home_content of the MainViewModel activity and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarSinDispositivoView : BaseFragment<GestionDispositivosAgregarSinDispositivoViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_sin_dispositivo_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Searched on the activity, so the visibility changes below affect the toolbar shared
            // with the activity rather than anything in this fragment's layout.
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
