/*
 * Shows a confirmation step for removing a goal, added to the back stack of the main content
 * frame, with the activity's shared toolbar hidden. The toolbar is found on the host activity when
 * the view is created, hidden on each resume and made visible again on stop.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EliminarMetaConfirmacionView")]
    public class EliminarMetaConfirmacionView : BaseFragment<EliminarMetaConfirmacionViewModel>
    {
        /// <summary>
        /// This holds the root view returned by the base class and is kept for the life of the
        /// fragment's view.
        /// </summary>
        View view;
        Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.EliminarMetaConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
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

        public override void OnStop()
        {
            base.OnStop();
            // Showing the toolbar on stop rather than pause keeps it hidden across a pause that
            // ends in resume.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
