/*
 * Hosts the BuzonAsuntosPendientesConfirmacionViewModel screen in MainViewModel's content_frame,
 * with the back-stack flag set, and hides the host activity's toolbar while the fragment is
 * visible. The toolbar is found once in OnCreateView, hidden on every OnResume and shown again on
 * OnStop, so the lifecycle order ensures the reference exists before it is used.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Views.ViewTreeObserver;

namespace TorteZa.Droid.Views.Main.Buzon
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BuzonAsuntosPendientesConfirmacionView")]
    public class BuzonAsuntosPendientesConfirmacionView : BaseFragment<BuzonAsuntosPendientesConfirmacionViewModel>
    {
        Android.Views.View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.buzon_asuntos_pendientes_confirmacion_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the Activity, not in the inflated fragment view, because the toolbar
            // belongs to the host layout; a host without that id leaves this null and OnResume
            // would throw.
            this.toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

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

            // Restored here rather than in OnPause, so the toolbar stays hidden through a pause
            // that does not reach OnStop.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
