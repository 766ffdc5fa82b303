/*
 * Presents the SimulacionHogarConfirmacionViewModel screen and hides the activity's toolbar_back
 * toolbar while this fragment is showing. The toolbar is looked up on the host Activity in
 * OnCreateView. OnResume hides it and OnStop makes it visible again, so a pause alone does not
 * bring it back.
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
    [Register("torteza.droid.views.SimulacionHogarConfirmacionView")]
    public class SimulacionHogarConfirmacionView : BaseFragment<SimulacionHogarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_hogar_conf;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Taken from the activity's layout, not the fragment's view; OnResume and OnStop both
            // depend on this field.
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
            // Restored after base.OnStop, so the next screen shows the toolbar again.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
