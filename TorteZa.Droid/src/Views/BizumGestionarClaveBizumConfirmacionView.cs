/*
 * Shows the confirmation screen for managing the Bizum key as an MvvmCross fragment and hides the
 * activity's main toolbar while it is in front. OnCreateView keeps the toolbar reference, OnResume
 * hides the toolbar and OnPause shows it again, so the view must be created before the first
 * resume.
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
    [Register("torteza.droid.views.BizumGestionarClaveBizumConfirmacionView")]
    public class BizumGestionarClaveBizumConfirmacionView : BaseFragment<BizumGestionarClaveBizumConfirmacionViewModel>
    {
        /// <summary>
        /// The toolbar of the hosting activity, shared with the other screens shown there, not
        /// owned by this fragment.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_gestionar_clave_bizum_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class creates the view first, and then the toolbar is found on the
            // activity.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden only after base.OnResume; if main_toolbar is not in the activity, toolbar is
            // null and this throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Shown again before base.OnPause, always as Visible, even if it was Gone before this
            // screen opened.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
