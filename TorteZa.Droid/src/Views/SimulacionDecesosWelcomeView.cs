/*
 * Displays the decesos simulation welcome layout in the main activity's content frame and hides
 * the activity's shared toolbar while the fragment is resumed, restoring it on stop.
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
    public class SimulacionDecesosWelcomeView : BaseFragment<SimulacionDecesosWelcomeViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_simulacion_decesos_bienvenida;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is in the host activity's layout, so it is found through Activity and
            // kept in a field for OnResume and OnStop.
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
            // Only forwards to the base class; the toolbar is left hidden here and restored in
            // OnStop instead.
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
