/*
 * Shows the card-cancellation confirmation screen as a fragment in the main content frame that is
 * added to the back stack. The activity's toolbar is cached in OnCreateView, hidden on every
 * OnResume and made visible in OnStop, so the toolbar is absent only while this screen is in
 * front.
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
    [Android.Runtime.Register("torteza.droid.views.AnularTarjetaConfirmacionView")]
    public class AnularTarjetaConfirmacionView : BaseFragment<AnularTarjetaConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.anular_tarjeta_confirmacion_view;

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
            // The activity's toolbar is restored when the fragment stops, so screens shown after
            // this one get it back even though this fragment hid it.
            base.OnStop();

            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
