/*
 * Fragment shown in the onboarding activity's onBoardingInterior container that reports itself as
 * a confirmation screen and exposes a close icon from its toolbar container. The icon becomes
 * visible and gets its click handler in OnResume, and both are undone in OnPause, so it responds
 * only while the fragment is resumed. A tap asks the view model for back navigation, which is the
 * same call the host activity makes when the system back button is pressed on this fragment.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Android.Runtime.Register("torteza.droid.views.OnBoardingConfirmationView")]
    public class OnBoardingConfirmationView : BaseFragment<OnBoardingConfirmationViewModel>
    {
        View view;
        View toolbarContainer;

        ImageView ivClose;

        protected override int FragmentId => Resource.Layout.on_boarding_confirmation_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbarContainer);
            // ivClose is found inside toolbarContainer, so the layout must contain
            // toolbarContainer with an ivClose child or this line throws a NullReferenceException.
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.ivClose);
            return view;
        }

        public override bool IsConfirmationView()
        {
            return true;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps exactly one handler attached
            // across repeated resume and pause cycles.
            ivClose.Click += IvClose_Click;
            ivClose.Visibility = ViewStates.Visible;
        }
        public override void OnPause()
        {
            ivClose.Visibility = ViewStates.Gone;
            ivClose.Click -= IvClose_Click;
            base.OnPause();
        }
        public override void OnStop()
        {
            base.OnStop();
        }
        private async void IvClose_Click(object sender, EventArgs e)
        {
            await ViewModel.OnBackNavigation();
        }
    }
}
