/*
 * Fragment for MultiFirmaIndividualConfirmacionViewModel, placed in the main activity's content
 * frame, that hides the shared toolbar while resumed and restores it on stop.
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
    /// <summary>
    /// Third argument adds it to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmacionView")]
    public class MultiFirmaIndividualConfirmacionView : BaseFragment<MultiFirmaIndividualConfirmacionViewModel>
    {
        /// <summary>
        /// The activity's toolbar, not part of this fragment's layout; set in OnCreateView, so it
        /// is ready before OnResume.
        /// </summary>
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return v;
        }

        public override void OnResume()
        {
            base.OnResume();
            //Ocultar el toolbar
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Made visible on stop rather than pause, so a paused screen keeps it hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
