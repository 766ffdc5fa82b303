/*
 * Android fragment for a welcome screen presented inside the main view model's content frame and
 * added to the back stack. Its own code only hides the host activity's toolbar while the screen is
 * shown.
 */
using Android.Content;
using Android.Graphics;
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
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoWelcomeView")]
    public class AltaTalvotixDirectoWelcomeView : BaseFragment<AltaTalvotixDirectoWelcomeViewModel>
    {
        View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoWelcome;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            return view;
        }
        
        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on every resume.
            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The toolbar is left hidden while the fragment is paused.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored only in OnStop, so it stays hidden while the fragment is
            // paused but still on screen, and returns once the fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
