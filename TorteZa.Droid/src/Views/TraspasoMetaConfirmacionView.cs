/*
 * Shows the confirmation after a transfer to a goal inside the main screen's content frame. The
 * shared toolbar is taken from the activity when the view is created, hidden each time the
 * fragment resumes and shown again when it stops.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross places this fragment in content_frame of the MainViewModel host and puts it on the
    /// back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.TraspasoMetaConfirmacionView")]
    public class TraspasoMetaConfirmacionView : BaseFragment<TraspasoMetaConfirmacionViewModel>
    {

        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_traspaso_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The activity, not this fragment's layout, must hold a view with this id, because
            // OnResume sets its visibility without a null check.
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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
