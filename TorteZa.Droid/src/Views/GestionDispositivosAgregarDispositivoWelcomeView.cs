/*
 * Hides the host activity's toolbar while this fragment screen is in the foreground and brings it
 * back once the screen stops. OnCreateView caches the toolbar from the activity, OnResume sets it
 * to Gone, and OnStop sets it to Visible.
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
    /// MvvmCross shows this fragment in home_content of the activity hosting MainViewModel and adds
    /// it to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoWelcomeView : BaseFragment<GestionDispositivosAgregarDispositivoWelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_welcome_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity rather than on view, because the toolbar belongs to the
            // activity's layout.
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
            // Restored only on stop, so a pause while the screen is still visible leaves the
            // toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
