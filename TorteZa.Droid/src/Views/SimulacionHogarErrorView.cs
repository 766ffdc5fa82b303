/*
 * Presents the SimulacionHogarErrorViewModel screen and hides the activity's toolbar_back toolbar
 * while this fragment is showing. OnCreateView finds the toolbar on the host Activity. OnResume
 * hides it on every resume and OnStop shows it again, so it stays hidden through a pause.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Android.Runtime;
using MvvmCross.Commands;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted by MainViewModel in frameNavHome and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(
            typeof(MainViewModel),
            Resource.Id.frameNavHome,
            true,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            null,
            false,
            null,
            "",
            MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive,
            false)]
    [Register("torteza.droid.views.SimulacionHogarErrorView")]
    public class SimulacionHogarErrorView : BaseFragment<SimulacionHogarErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_hogar_root_error;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up on the activity because the toolbar lives in the host layout; OnResume and
            // OnStop need this field to be set.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_back);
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
            // Runs after base.OnStop and brings the toolbar back for the screen that follows.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
