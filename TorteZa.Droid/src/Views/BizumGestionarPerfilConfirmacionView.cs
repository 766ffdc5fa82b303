/*
 * Shows the confirmation screen for managing the Bizum profile as an MvvmCross fragment and hides
 * the activity's main toolbar while it is in front. OnCreateView stores the toolbar, OnResume
 * hides it and OnPause shows it again, so the screen never leaves the toolbar hidden when it is
 * paused.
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
    /// MvvmCross puts this fragment in frame_container of the MainViewModel host and adds it to the
    /// back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumGestionarPerfilConfirmacionView")]
    public class BizumGestionarPerfilConfirmacionView : BaseFragment<BizumGestionarPerfilConfirmacionViewModel>
    {
        /// <summary>
        /// Refers to the activity's toolbar, which the other screens of the same activity also
        /// change.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_gestionar_perfil_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Once the base view is built, the toolbar is fetched from the activity's view tree.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Done after base.OnResume; if the activity lacks main_toolbar, toolbar is null and
            // this throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Always Visible before base.OnPause, so a toolbar that was Gone earlier comes back
            // visible.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
