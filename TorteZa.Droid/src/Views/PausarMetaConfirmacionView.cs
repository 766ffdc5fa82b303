/*
 * Shows a confirmation step for pausing a goal, added to the back stack of the main content frame,
 * with the activity's shared toolbar hidden. The toolbar is taken from the host activity when the
 * view is created, hidden on each resume and made visible again on stop.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PausarMetaConfirmacionView")]
    public class PausarMetaConfirmacionView : BaseFragment<PausarMetaConfirmacionViewModel>
    {
        View view;
        Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.PausarMetaConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // It is looked up on Activity because the toolbar belongs to the host layout, not to
            // this fragment's view.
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
            // Restoring it on stop rather than pause keeps it hidden across a pause that is
            // followed by resume.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
