/*
 * Presents a fragment in the main view model's content frame and hides the host activity's toolbar
 * while it is in the foreground. The toolbar is looked up once when the view is created, hidden on
 * each resume and made visible again on stop.
 */
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class ContratacionSeguroAutoConfirmacionView : BaseFragment<ContratacionSeguroAutoConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up through Activity, not the fragment's own view, because the toolbar sits in
            // the host activity's layout and is shared with other fragments.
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
            // Undoes the hide done in OnResume, so fragments shown after this one in the same
            // activity get the toolbar back.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
