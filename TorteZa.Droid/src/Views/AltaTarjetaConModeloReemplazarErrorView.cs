/*
 * Shows the error screen for adding a replacement card of a given model. It is a back-stacked
 * fragment in the main content frame. The activity's toolbar is found in OnCreateView, hidden in
 * OnResume and made visible again in OnStop, so it is hidden for as long as this screen is active.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Android.Runtime.Register("torteza.droid.views.AltaTarjetaConModeloReemplazarErrorView")]
    public class AltaTarjetaConModeloReemplazarErrorView : BaseFragment<AltaTarjetaConModeloReemplazarErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.alta_tarjeta_con_modelo_reemplazar_error_view;

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            // OnPause leaves the toolbar alone; it is only made visible again in OnStop, once the
            // fragment is no longer visible.
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
