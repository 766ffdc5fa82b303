/*
 * Shows the error screen of the Bizum ID sign-in flow as an MvvmCross fragment and hides the
 * activity's main toolbar while it is in front. The reference taken in OnCreateView lets OnResume
 * hide the toolbar and OnPause show it again.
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
    [Register("torteza.droid.views.BizumIDInicioSesionErrorView")]
    public class BizumIDInicioSesionErrorView : BaseFragment<BizumIDInicioSesionErrorViewModel>
    {
        /// <summary>
        /// Refers to the activity's toolbar, which is shared with the other screens hosted there.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_inicio_sesion_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Once the base view is returned, the toolbar is looked up on the activity.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden after base.OnResume; a null toolbar, when main_toolbar is absent, throws
            // here.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Visible again before base.OnPause in every case, whatever state the toolbar had
            // before this screen.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
