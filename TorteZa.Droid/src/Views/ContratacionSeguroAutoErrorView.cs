/*
 * Presents a fragment in the main view model's content frame and hides the host activity's toolbar
 * while it is in the foreground. Unlike the confirmation screen, visibility is restored in
 * OnPause, so the toolbar returns as soon as the fragment leaves the foreground.
 */
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class ContratacionSeguroAutoErrorView : BaseFragment<ContratacionSeguroAutoErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity, so the lookup goes through Activity rather
            // than the inflated fragment view.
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
            // Shown again after base.OnPause so the shared toolbar is not left hidden for whatever
            // the activity shows next.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
