/*
 * Shows a layout in the main content frame that takes over the whole screen by hiding the
 * activity's toolbar. The toolbar reference is taken from the host activity in OnCreateView.
 * OnResume and OnStop then toggle its visibility, so other screens get the toolbar back once this
 * one stops.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.WeakSubscription;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppNoEmitibleView")]
    public class ContratacionSegurosVidaAppNoEmitibleView : BaseFragment<ContratacionSegurosVidaAppNoEmitibleViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.ContratacionSegurosVidaAppNoEmitibleView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity because the toolbar sits outside this fragment's own
            // layout.
            toolbar =
                 Activity?.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Gone rather than Invisible, so the toolbar also gives up its space and the layout
            // can fill the top of the screen.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Made visible again once the fragment is no longer shown, so the next screen in the
            // frame finds the toolbar as usual.
            toolbar.Visibility = ViewStates.Visible;

        }

    }
}
