/*
 * Shows the error screen for managing the Bizum key as an MvvmCross fragment and hides the
 * activity's main toolbar while it is in front. The reference that OnCreateView finds is what
 * OnResume uses to hide the toolbar and OnPause uses to bring it back.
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
    /// Placed in frame_container of the MainViewModel host and kept on the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumGestionarClaveBizumErrorView")]
    public class BizumGestionarClaveBizumErrorView : BaseFragment<BizumGestionarClaveBizumErrorViewModel>
    {
        /// <summary>
        /// Toolbar owned by the activity and seen by every screen it hosts.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_gestionar_clave_bizum_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The toolbar is looked up on the activity once the base class has returned the
            // fragment's view.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // After base.OnResume the toolbar is hidden; a null toolbar, when main_toolbar is
            // absent, throws here.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Resets to Visible before base.OnPause, regardless of the state the toolbar had
            // before this screen.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
