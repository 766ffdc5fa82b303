/*
 * Hosts a confirmation screen that hides the activity's app bar while it is in front. The bar is
 * looked up in OnCreateView, hidden in OnResume and shown again in OnStop.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPorcentajeConfirmacionView")]
    public class CrearMetaAhorroPorcentajeConfirmacionView : BaseFragment<CrearMetaAhorroPorcentajeConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar = null;

        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_porcentaje_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up on the activity because the app bar is part of the host layout, not this
            // fragment's view.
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
            // The bar is restored here rather than in OnPause, so it stays hidden until the
            // fragment is fully off screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
