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
    /// Represents the view for displaying an error when consulting card data.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarDatosErrorView")]
    public class ConsultarDatosErrorView : BaseFragment<ConsultarDatosErrorViewModel>
    {
        private Android.Views.View view;
        private Toolbar? toolbar;

        /// <summary>
        /// Layout inflated by the base fragment for this error screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_consultardatoserror;

        /// <summary>
        /// Called when the view displayed in the view hierarchy.
        /// </summary>
        /// <param name="inflater">The LayouInflate to inflate object.</param>
        /// <param name="container">The container.</param>
        /// <param name="savedInstanceState">The saved instance state.</param>
        /// <returns>The view displayed in the view hierarchy.</returns>
        public override Android.Views.View? OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup? container, Bundle? savedInstanceState)
        {
            // The base class inflates FragmentId; the toolbar is looked up afterwards so it exists
            // when the screen resumes.
            Android.Views.View VIEW = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity, not to this fragment's layout, so it is
            // looked up through Activity and is shared by every screen in content_frame.
            toolbar = Activity!.FindViewById<Toolbar>(Resource.Id.toolbar);

            return VIEW;
        }

        /// <summary>
        /// Called when the view is visible to the user.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // Hidden on every resume so the error page shows full screen, including when the user
            // returns to it.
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

            // Restored on stop so the next screen finds the shared activity toolbar visible again;
            // OnStop is the counterpart of the OnResume hide.
            toolbar!.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
