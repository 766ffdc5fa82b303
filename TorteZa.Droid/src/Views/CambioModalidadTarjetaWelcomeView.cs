using TorteZa.Core.ViewModels;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Represents the view for displying the card change mode welcome.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaWelcomeView")]
    public class CambioModalidadTarjetaWelcomeView : BaseFragment<CambioModalidadTarjetaWelcomeViewModel>
    {
        private Toolbar? toolbar;

        /// <summary>
        /// Layout inflated by the base fragment for the change-of-mode welcome screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjetawelcome;

        /// <summary>
        /// Called when the view displayed in the view hierarchy.
        /// </summary>
        /// <param name="inflater">The LayouInflate to inflate object.</param>
        /// <param name="container">The container.</param>
        /// <param name="savedInstanceState">The saved instance state.</param>
        /// <returns>The view displayed in the view hierarchy.</returns>
        public override Android.Views.View? OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup? container, Bundle? savedInstanceState)
        {
            Android.Views.View VIEW = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is looked up on the host activity because it is shared and is not part
            // of this layout.
            toolbar = Activity!.FindViewById<Toolbar>(Resource.Id.toolbar);

            return VIEW;
        }

        /// <summary>
        /// Called when the view is visible to the user.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // Hidden on every resume so the welcome page is shown without the toolbar, also after
            // the user returns.
            toolbar!.Visibility = Android.Views.ViewStates.Gone;
        }

        /// <summary>
        /// Called when the view is paused.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Called when the view is no longer visible to the user and we set the view visibility to show the toolbar.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();

            // Restored on stop, pairing with the hide in OnResume, so following screens show the
            // shared toolbar.
            toolbar!.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
