/*
 * Shows the error screen for turning a card off or on as a back-stacked fragment in the main
 * content frame. The activity's toolbar is found in OnCreateView and hidden in OnResume. Unlike
 * the sibling screens, it is made visible again in OnPause rather than OnStop.
 */
using Android.Content.PM;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AndroidX.AppCompat.Widget;
using Android.OS;
using Android.Views;
using Android.Content;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Android.Runtime.Register("torteza.droid.views.ApagarEncenderTarjetaErrorView")]
    public class ApagarEncenderTarjetaErrorView : BaseFragment<ApagarEncenderTarjetaErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.apagar_encender_tarjeta_error_view;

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
            base.OnPause();
            // Restoring the toolbar on pause brings it back as soon as this fragment loses the
            // foreground, not only when it stops.
            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
