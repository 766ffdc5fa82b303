/*
 * Screen of the Bizum alta portabilidad step, presented in the main activity's navigation host and
 * added to the back stack. The view returned by the base class is kept in a field. The activity's
 * toolbar is hidden on resume and restored only on stop.
 */
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using TorteZa.Droid.Views;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    public class BizumAltaPortabilidadView : BaseFragment<BizumAltaPortabilidadViewModel>
    {
        private Android.Views.View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_bizum_alta_portabilidad;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up on the activity because the toolbar is outside this fragment's layout. The
            // lookup must succeed, or OnResume throws.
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
            // The toolbar stays hidden through pause and reappears only once the screen is
            // stopped.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
