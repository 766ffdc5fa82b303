/*
 * Fragment shown in the onboarding container that hides the host activity's toolbar once its view
 * is created; its other lifecycle overrides only call the base. When back is pressed on it, the
 * host activity clears the toolbar dimming and hands the navigation to the view model.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Webkit;
using Com.Airbnb.Lottie;
using Android.Graphics;
using Android.App;
using AndroidX.Core.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingWelcomeContinuarProcesoView")]
    public class OnBoardingWelcomeContinuarProcesoView : BaseFragment<OnBoardingWelcomeContinuarProcesoViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_welcome_continuar_proceso_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // After the base inflates the layout, the next statement looks up the toolbar in the
            // host activity's view tree, not in this fragment's, and hides it, so the activity's
            // layout must contain that id.
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            ((Activity)base.Activity).FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Visibility = ViewStates.Gone;

            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
        }
        public override void OnPause()
        {
            base.OnPause();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
