/*
 * Shows the confirmation step of an internal pension transfer as a fragment in the main screen's
 * content frame, and hides the host activity's toolbar while it is on screen. The toolbar, with id
 * toolbar, is found once when the view is created. It is hidden on resume and shown again on stop,
 * so it stays hidden while the fragment is merely paused.
 */
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{

    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasoInternoPensionesConfirmacionView")]
    public class TraspasoInternoPensionesConfirmacionView : BaseFragment<TraspasoInternoPensionesConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_interno_planes_pensiones_confirmacion;

        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Searched from Activity because this toolbar is part of the host's layout. The resume
            // and stop handlers require it to be set first.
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
            // Shows the toolbar again after OnResume hid it, so the following screen in this
            // activity has it.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
