/*
 * Hides the host activity's toolbar while this fragment screen is resumed and restores it when the
 * screen stops. The toolbar is cached in OnCreateView, hidden in OnResume, and made visible again
 * in OnStop.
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
    /// MvvmCross places this fragment in home_content of MainViewModel's activity and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosEliminarConfirmacionView : BaseFragment<GestionDispositivosEliminarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_eliminar_confirmacion_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity, because the toolbar is part of the activity's layout and
            // not of this fragment's own view.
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
            // Shown again on stop so the toolbar does not remain hidden for the screen that
            // follows.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
