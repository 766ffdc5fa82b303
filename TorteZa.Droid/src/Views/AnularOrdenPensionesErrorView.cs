/*
 * Shows the fragment_anular_orden_pensiones_error layout with the host activity's toolbar hidden.
 * The toolbar is found in OnCreateView, hidden on each OnResume and shown again in OnStop. It is
 * not restored in OnPause, so it stays hidden until the fragment is stopped.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Droid.Helpers;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenPensionesErrorView")]
    public class AnularOrdenPensionesErrorView : BaseFragment<AnularOrdenPensionesErrorViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_anular_orden_pensiones_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity, because the toolbar is outside this fragment's own view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Repeated on every resume, so the toolbar is hidden again after coming back to this
            // screen.
            toolbar.Visibility = ViewStates.Gone; ;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            // Undoes the hiding once the fragment is stopped, so later screens show the toolbar.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
