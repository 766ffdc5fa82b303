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
    /// Represents the view for displaying the confirmation of a change in card modality.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaConfirmacionView")]
    public class CambioModalidadTarjetaConfirmacionView : BaseFragment<CambioModalidadTarjetaConfirmacionViewModel>
    {
        private Toolbar? toolbar;

        /// <summary>
        /// Layout inflated by the base fragment for the change-of-mode confirmation screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjetaconfirmacion;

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

            // The toolbar is taken from the host activity because it lives outside this fragment's
            // layout and is shared with the other screens in content_frame.
            toolbar = Activity!.FindViewById<Toolbar>(Resource.Id.toolbar);

            return VIEW;
        }

        /// <summary>
        /// Called when the view is visible to the user.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // Hidden on every resume so the confirmation page is shown without the shared toolbar,
            // also after returning from another app.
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

            // Made visible again on stop so the next screen does not inherit a hidden activity
            // toolbar; this pairs with the hide in OnResume.
            toolbar!.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
