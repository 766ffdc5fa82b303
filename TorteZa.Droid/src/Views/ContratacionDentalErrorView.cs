/*
 * Displays the dental contracting error layout in the main activity's content frame and hides the
 * activity's shared toolbar while the fragment is resumed, showing it again when the fragment
 * stops.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Visibility;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted inside MainViewModel's activity at content_frame, added to the back stack and not
    /// cached, so each navigation here inflates a new instance.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class ContratacionDentalErrorView : BaseFragment<ContratacionDentalErrorViewModel>
    {
        private Android.Views.View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_contratacion_dental_error;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found through Activity because the toolbar belongs to the host layout, not to this
            // fragment's view.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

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

            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
