/*
 * Error fragment in the cash withdrawal flow, shown in the main content frame. It hides the
 * activity's modal toolbar between resume and stop and does nothing else beyond the base fragment.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.FloatingActionButton;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashSacarEfectivoErrorView")]
    public class CorreosCashSacarEfectivoErrorView : BaseFragment<CorreosCashSacarEfectivoErrorViewModel>
    {
        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_sacar_efectivo_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found on the activity's view tree, not the fragment's, because the modal toolbar
            // lives in the activity layout. OnResume and OnStop depend on this lookup succeeding.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarModal);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden each time the fragment resumes, including after an earlier stop made it
            // visible.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Made visible in OnStop instead of OnPause, so the next screen gets the toolbar back
            // only after this one is fully stopped.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
