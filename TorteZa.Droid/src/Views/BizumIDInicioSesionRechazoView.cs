/*
 * Shows the rejection screen of the Bizum ID sign-in flow as an MvvmCross fragment and hides the
 * activity's main toolbar while it is in front. OnCreateView stores the toolbar, OnResume hides it
 * and OnPause shows it again before the base pause.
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
    [Register("torteza.droid.views.BizumIDInicioSesionRechazoView")]
    public class BizumIDInicioSesionRechazoView : BaseFragment<BizumIDInicioSesionRechazoViewModel>
    {
        /// <summary>
        /// The host activity's toolbar, shared with the other screens shown in that activity.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_inicio_sesion_rechazo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // After the base class creates the view, the toolbar is fetched from the activity.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Done after base.OnResume; if main_toolbar is missing from the activity, toolbar is
            // null and this throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Always restores Visible before base.OnPause, even if the toolbar was Gone before
            // this screen opened.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
