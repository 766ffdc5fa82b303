/*
 * Fragment whose only behaviour beyond showing its layout is managing the host activity's toolbar.
 * OnCreateView inflates the layout and fetches the toolbar from the Activity. OnResume hides the
 * toolbar and OnStop makes it visible again.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AsignarIngresoMetaErrorView")]
    public class AsignarIngresoMetaErrorView : BaseFragment<AsignarIngresoMetaErrorViewModel>
    {
        View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.AsignarIngresoMetaErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar belongs to the activity, so it stays hidden until this fragment's OnStop
            // runs, not just until it pauses.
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
