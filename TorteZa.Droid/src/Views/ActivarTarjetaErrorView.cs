/*
 * Shows the card-activation error screen as a back-stacked fragment in the main content frame,
 * with the activity's toolbar hidden. OnCreateView caches the toolbar from the activity, OnResume
 * hides it and OnStop makes it visible again. Both lifecycle methods depend on the field set in
 * OnCreateView.
 */
using Android.Content.PM;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AndroidX.AppCompat.Widget;
using Android.OS;
using Android.Views;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Android.Runtime.Register("torteza.droid.views.ActivarTarjetaErrorView")]
    public class ActivarTarjetaErrorView : BaseFragment<ActivarTarjetaErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.activar_tarjeta_error_view;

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
        }

        public override void OnStop()
        {
            // The toolbar belongs to the activity, not this fragment, so it has to be shown again
            // on the way out. Otherwise the next screen would inherit a hidden toolbar.
            base.OnStop();

            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
