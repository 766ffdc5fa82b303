/*
 * Displays the decesos simulation confirmation layout inside the main activity's content frame and
 * hides the activity's shared toolbar while the fragment is resumed, showing it again when the
 * fragment stops.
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
    public class SimulacionDecesosConfirmacionView : BaseFragment<SimulacionDecesosConfirmacionViewModel>
    {
        private Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_simulacion_decesos_confirmacion;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the host activity, since the toolbar is part of its layout and not of
            // this fragment's inflated view.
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

            // Restoring on stop instead of pause keeps the toolbar hidden through a pause that
            // leaves this screen visible, and hands it back visible to the next screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
