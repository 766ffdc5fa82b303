/*
 * Displays a layout in the main content frame without the activity's toolbar. OnCreateView
 * captures the toolbar from the host activity. OnResume hides it each time the fragment comes to
 * the front, and OnStop shows it once the fragment is no longer visible. The two overrides have to
 * stay paired, or the toolbar would stay hidden on later screens.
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
    [Register("torteza.droid.views.ContratacionSegurosVidaAppWelcomeView")]
    public class ContratacionSegurosVidaAppWelcomeView : BaseFragment<ContratacionSegurosVidaAppWelcomeViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.ContratacionSegurosVidaAppWelcomeView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is the activity's, so this reference is shared state with the other
            // fragments shown in the same frame.
            toolbar =
                 Activity?.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Set on each resume, not once in OnCreateView, because OnStop shows the toolbar every
            // time the fragment stops.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Undoes the hiding from OnResume; skipping this would leave following screens without
            // a toolbar.
            toolbar.Visibility = ViewStates.Visible;


        }

    }
}
