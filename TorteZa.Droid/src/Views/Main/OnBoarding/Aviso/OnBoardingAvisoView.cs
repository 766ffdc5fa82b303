/*
 * Shows the onboarding notice screen as a fragment inside the onboarding host's content frame,
 * laid out from on_boarding_aviso. OnCreateView looks up the activity-level toolbar, and OnResume
 * hides it each time the screen becomes visible, while OnPause leaves it as it is.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Base = MvvmCross.Platforms.Android.Core;

using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Presenters;
using Android.Content.Res;
using AndroidX.AppCompat.Widget;

using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using TorteZa.Core.Messages;

namespace TorteZa.Droid.Views.Main.OnBoarding.Aviso
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.OnBoardingAvisoView")]
    public class OnBoardingAvisoView : BaseFragment<OnBoardingAvisoViewModel>
    {
        View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.on_boarding_aviso;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the activity, not to this fragment's layout, so it is looked
            // up through Activity. OnResume relies on this having run first.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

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
    }
}
