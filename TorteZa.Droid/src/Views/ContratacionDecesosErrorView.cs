/*
 * Displays the decesos contracting error layout in the main activity's content frame, hiding the
 * activity's shared toolbar while the fragment is resumed and restoring it once the fragment
 * stops.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Visibility;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class ContratacionDecesosErrorView : BaseFragment<ContratacionDecesosErrorViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_contratacion_decesos_error;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar lives in the host activity's layout rather than in this fragment's view,
            // so it is found through Activity and kept for the lifecycle methods below.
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

            // Stop, not pause, restores the toolbar, so it stays hidden through a pause that does
            // not end this screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
