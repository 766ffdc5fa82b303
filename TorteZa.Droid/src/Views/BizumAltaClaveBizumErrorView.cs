/*
 * Shows the error screen of the Bizum key sign-up flow as an MvvmCross fragment and keeps the
 * activity's main toolbar hidden while it is in front. The toolbar reference found in OnCreateView
 * is used by OnResume to hide it and by OnPause to show it again, in that order.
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
    /// Presented inside frame_container of the MainViewModel host and pushed onto the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumAltaClaveBizumErrorView")]
    public class BizumAltaClaveBizumErrorView : BaseFragment<BizumAltaClaveBizumErrorViewModel>
    {
        /// <summary>
        /// The activity's toolbar, shared with the other screens hosted in that activity.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_alta_clave_bizum_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // After the base view exists, the toolbar is fetched from the activity, not from this
            // fragment's layout.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs after base.OnResume; a missing main_toolbar leaves toolbar null and makes this
            // line throw.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Always restores Visible before base.OnPause, whatever the visibility was before this
            // screen appeared.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
