/*
 * Hosts a confirmation screen that keeps the activity's app bar hidden while it is in front. The
 * bar is found in OnCreateView, hidden on resume and made visible again on stop.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroRedondeoConfirmacionView")]
    public class CrearMetaAhorroRedondeoConfirmacionView : BaseFragment<CrearMetaAhorroRedondeoConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar = null;

        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_redondeo_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The app bar lives in the host activity's layout, so it is searched there rather than
            // in this fragment's view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.app_bar);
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
            // Visibility comes back in OnStop, not OnPause, so the bar stays hidden while the
            // fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
