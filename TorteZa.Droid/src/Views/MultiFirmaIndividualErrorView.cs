/*
 * Fragment for MultiFirmaIndividualErrorViewModel, shown in MainViewModel's content frame on the
 * back stack, that hides the activity toolbar between resume and stop.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualErrorView")]
    public class MultiFirmaIndividualErrorView : BaseFragment<MultiFirmaIndividualErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = base.OnCreateView(inflater, container, savedInstanceState);
            // Found through Activity, so it is the host's toolbar, not one inside this layout; the
            // host layout must have this id.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return v;
        }

        public override void OnResume()
        {
            base.OnResume();
            //Ocultar el toolbar
            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Does nothing beyond the base call; the toolbar is left hidden while paused.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Undoes the hide from OnResume once the fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
