/*
 * Shows the error screen for removing a Bizum merchant as an MvvmCross fragment and hides the
 * activity's main toolbar while it is in front. OnCreateView finds the toolbar, OnResume hides it,
 * and OnPause shows it again before the base pause runs.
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
    /// MvvmCross shows this fragment in frame_container of the MainViewModel host and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumIDEliminarComercioBizumErrorView")]
    public class BizumIDEliminarComercioBizumErrorView : BaseFragment<BizumIDEliminarComercioBizumErrorViewModel>
    {
        /// <summary>
        /// Toolbar of the host activity, shared with the other screens shown in it.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_eliminar_comercio_bizum_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The toolbar is fetched from the activity once the base view exists.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden after base.OnResume; if the activity has no main_toolbar, toolbar is null and
            // this throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Made Visible before base.OnPause, no matter what the toolbar's visibility was before
            // this screen.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
