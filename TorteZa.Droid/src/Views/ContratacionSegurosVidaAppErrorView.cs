/*
 * Presents a full-screen layout in the main content frame and hides the host activity's toolbar
 * while it is visible. OnCreateView looks the toolbar up in the activity, OnResume hides it and
 * OnStop shows it again. Between resume and stop the toolbar stays hidden, including while the
 * fragment is only paused.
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
    [Register("torteza.droid.views.ContratacionSegurosVidaAppErrorView")]
    public class ContratacionSegurosVidaAppErrorView : BaseFragment<ContratacionSegurosVidaAppErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.ContratacionSegurosVidaAppErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity, not to this fragment's layout, so hiding
            // it affects every screen sharing that activity.
            toolbar =
                 Activity?.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume because OnStop restores it each time the fragment leaves the
            // screen.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause, so a fragment that is only paused and still
            // partly visible keeps the toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;


        }

    }
}
