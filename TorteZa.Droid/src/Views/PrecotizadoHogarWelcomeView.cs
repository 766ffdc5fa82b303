/*
 * Presents the PrecotizadoHogarWelcomeViewModel screen and hides the activity's toolbar_back
 * toolbar while the fragment is showing. OnCreateView finds the toolbar on the host Activity, not
 * in the fragment's own view. OnResume hides it and OnStop shows it again, so it stays hidden
 * through a pause and reappears only once the fragment has stopped.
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
    [Register("torteza.droid.views.PrecotizadoHogarWelcomeView")]
    public class PrecotizadoHogarWelcomeView : BaseFragment<PrecotizadoHogarWelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_precotizado_hogar_welcome;
        private View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up on the activity because the toolbar belongs to the host layout; OnResume
            // and OnStop both need this field to be set.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_back);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so the toolbar stays hidden when the user returns to this
            // screen.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Makes the toolbar visible again for whatever screen follows, after base.OnStop has
            // run.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
