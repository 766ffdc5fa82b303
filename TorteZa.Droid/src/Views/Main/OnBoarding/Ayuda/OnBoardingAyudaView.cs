/*
 * Shows the onboarding help screen as a fragment in the onboarding host's content frame, laid out
 * from on_boarding_ayuda. It keeps a reference to the activity's toolbar, found in OnCreateView,
 * and toggles that shared toolbar around the fragment's visible lifetime.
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

namespace TorteZa.Droid.Views.Main.OnBoarding.Ayuda
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.OnBoardingAyudaView")]
    public class OnBoardingAyudaView : BaseFragment<OnBoardingAyudaViewModel>
    {
        View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.on_boarding_ayuda;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found through the activity because the toolbar sits outside this fragment's layout.
            // OnResume and OnPause both use this reference.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Hidden on resume and shown again in OnPause, for the onboarding screen this help
            // returns to.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            // Set back to visible as this fragment leaves, so the shared toolbar is not left
            // hidden for the screen shown next.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
