/*
 * Keeps the host activity's toolbar hidden while this fragment screen is resumed. The toolbar
 * reference is fetched in OnCreateView, which Android calls before OnResume, so it is already set
 * when OnResume hides it; OnStop makes it visible again for the screen that follows.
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
    /// Shown in MainViewModel's activity inside home_content and pushed on the back stack, so Back
    /// returns to the previous fragment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoConfirmacionView : BaseFragment<GestionDispositivosAgregarDispositivoConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_confirmacion_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity rather than on view, so the visibility changes below act
            // on the activity's toolbar, outside this fragment's layout.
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
