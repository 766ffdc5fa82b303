/*
 * Displays the decesos simulation error layout in the main activity's content frame, hiding the
 * activity's shared toolbar from resume until stop.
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
    /// <summary>
    /// Presented in MainViewModel's activity at content_frame, pushed onto the back stack and not
    /// cached for reuse.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class SimulacionDecesosErrorView : BaseFragment<SimulacionDecesosErrorViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_simulacion_decesos_error;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // OnCreateView must have run first, because toolbar is only assigned there.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            // Undoes the hide from OnResume so screens shown after this one get the toolbar back.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
