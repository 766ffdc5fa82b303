/*
 * Displays the fragment_contratacion_decesos_no_realizable_app layout inside the main activity's
 * content frame and hides the activity's shared toolbar from resume until stop.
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
    /// Hosted in MainViewModel's activity at content_frame, added to the back stack and not cached
    /// for reuse, so each navigation here builds a new fragment instance.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class ContratacionDecesosNoRealizableAppView : BaseFragment<ContratacionDecesosNoRealizableAppViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_contratacion_decesos_no_realizable_app;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the host activity because the toolbar is part of its layout, not of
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

            // Undoes the hide from OnResume so the screen shown after this one gets the toolbar
            // back.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
