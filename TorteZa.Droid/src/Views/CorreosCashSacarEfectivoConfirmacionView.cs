/*
 * Confirmation fragment shown in the main view model's content frame. It hides the activity's
 * modal toolbar while resumed and shows it again once the fragment stops.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashSacarEfectivoConfirmacionView")]
    public class CorreosCashSacarEfectivoConfirmacionView : BaseFragment<CorreosCashSacarEfectivoConfirmacionViewModel>
    {
        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_sacar_efectivo_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the hosting activity, not on the fragment's view, because the toolbar
            // is part of the activity layout. The activity layout must contain toolbarModal, or
            // the later Visibility calls have no toolbar to act on.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarModal);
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
            // Restored in OnStop rather than OnPause, so a pause that does not lead to a stop
            // leaves the toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
