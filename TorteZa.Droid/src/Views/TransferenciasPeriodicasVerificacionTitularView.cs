/*
 * Presents the verification layout for periodic transfers as a fragment inside the main host and
 * hides the activity's toolbar while it is shown. OnCreateView stores the toolbar reference,
 * OnResume hides it and OnStop shows it again, so OnCreateView must have run before either.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Google.Android.Flexbox;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Dialog;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using static Android.Views.ViewGroup;
using static Android.Widget.CompoundButton;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasVerificacionTitularView")]
    public class TransferenciasPeriodicasVerificacionTitularView : BaseFragment<TransferenciasPeriodicasVerificacionTitularViewModel>
    {
        // Header Animation
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_verificaciontitular;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Header Animation
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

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

            // Restored on stop rather than on pause, so a pause that does not also stop the
            // fragment leaves the toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
