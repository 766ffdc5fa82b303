/*
 * Shows the card-activation confirmation screen as a fragment in the main view model's content
 * frame and puts it on the back stack. While the screen is in front, the activity's shared toolbar
 * is hidden. OnCreateView looks the toolbar up in the activity, OnResume hides it and OnStop shows
 * it again, so OnCreateView must run before either of those calls.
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
    [Android.Runtime.Register("torteza.droid.views.ActivarTarjetaConfirmacionView")]
    public class ActivarTarjetaConfirmacionView : BaseFragment<ActivarTarjetaConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.activar_tarjeta_confirmacion_view;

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
            // Nothing is restored here. The toolbar stays hidden until OnStop, so it remains
            // hidden while the fragment is paused but still visible.
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
