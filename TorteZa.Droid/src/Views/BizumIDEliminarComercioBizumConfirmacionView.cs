/*
 * Shows the confirmation screen for removing a Bizum merchant as an MvvmCross fragment and hides
 * the activity's main toolbar while it is in front. The toolbar reference stored by OnCreateView
 * is used by OnResume to hide the toolbar and by OnPause to show it again, so creation must come
 * before resume.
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
    /// Presented in frame_container of the MainViewModel host and pushed onto the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumIDEliminarComercioBizumConfirmacionView")]
    public class BizumIDEliminarComercioBizumConfirmacionView : BaseFragment<BizumIDEliminarComercioBizumConfirmacionViewModel>
    {
        /// <summary>
        /// The activity's toolbar, not part of this fragment; other screens in the activity change
        /// it as well.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_eliminar_comercio_bizum_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // After the base class creates the view, the toolbar is looked up on the activity.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Comes after base.OnResume; a missing main_toolbar leaves toolbar null and this
            // throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Always restores Visible before base.OnPause, even when the toolbar was Gone before
            // this screen.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
