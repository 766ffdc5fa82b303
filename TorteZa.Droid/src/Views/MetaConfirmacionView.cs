/*
 * Goal confirmation fragment whose only logic is hiding the activity's shared toolbar while it is
 * shown. The toolbar is hidden in OnResume and restored in OnStop rather than OnPause, so it stays
 * hidden while the fragment is paused but still visible.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.MetaConfirmacionView")]
    public class MetaConfirmacionView : BaseFragment<MetaConfirmacionViewModel>
    {
        Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_meta_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the activity, so OnStop must make it visible again for the
            // screens that follow.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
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
