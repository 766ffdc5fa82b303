/*
 * Shows the confirmation screen of the Bizum ID sign-in flow as an MvvmCross fragment and hides
 * the activity's main toolbar while it is in front. OnCreateView keeps the toolbar, OnResume hides
 * it and OnPause shows it again, so the toolbar is visible again after this screen is paused.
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
    /// Placed in frame_container of the MainViewModel host and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumIDInicioSesionConfirmacionView")]
    public class BizumIDInicioSesionConfirmacionView : BaseFragment<BizumIDInicioSesionConfirmacionViewModel>
    {
        /// <summary>
        /// The activity's toolbar, which the other screens in the same activity also show and hide.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_inicio_sesion_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class builds the view, and then the toolbar is found on the activity rather
            // than in that view.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs after base.OnResume; without main_toolbar in the activity, toolbar is null and
            // this throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Always set to Visible before base.OnPause, so an earlier Gone state is not restored.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
