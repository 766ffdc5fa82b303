using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Public welcome page of the onboarding flow; the only native work is hiding the host's
    /// toolbar while it is shown.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoWelcomePublicaView")]
    public class AltaTalvotixDirectoWelcomePublicaView : BaseFragment<AltaTalvotixDirectoWelcomePublicaViewModel>
    {

        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoWelcomePublica;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }
        
        public override void OnResume()
        {
            base.OnResume();
            // Hidden on resume and shown again in OnPause.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
