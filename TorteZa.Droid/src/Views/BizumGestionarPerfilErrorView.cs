/*
 * Shows the error screen for managing the Bizum profile as an MvvmCross fragment and hides the
 * activity's main toolbar while it is in front. OnCreateView gets the toolbar, OnResume hides it
 * and OnPause makes it visible again before the fragment stops.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;
namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown in frame_container of the MainViewModel host and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumGestionarPerfilErrorView")]
    public class BizumGestionarPerfilErrorView : BaseFragment<BizumGestionarPerfilErrorViewModel>
    {
        /// <summary>
        /// The hosting activity's toolbar, shared with the other screens in that activity.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_gestionar_perfil_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class returns the view, and the toolbar is then found on the activity.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden after base.OnResume; with no main_toolbar in the activity, toolbar is null
            // and this throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Set to Visible before base.OnPause in every case, not back to an earlier state.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
