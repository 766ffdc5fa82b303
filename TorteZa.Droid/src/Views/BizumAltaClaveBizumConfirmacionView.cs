/*
 * Shows the confirmation screen of the Bizum key sign-up flow as an MvvmCross fragment and hides
 * the activity's main toolbar while the screen is in front. OnCreateView stores the toolbar
 * reference, OnResume hides it and OnPause shows it again, so the reference must be set before the
 * first resume.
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
    /// MvvmCross places this fragment in frame_container of the MainViewModel host and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumAltaClaveBizumConfirmacionView")]
    public class BizumAltaClaveBizumConfirmacionView : BaseFragment<BizumAltaClaveBizumConfirmacionViewModel>
    {
        /// <summary>
        /// Belongs to the activity, not to this fragment; other screens in the same activity look
        /// up the same toolbar.
        /// </summary>
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_bizum_alta_clave_bizum_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class builds the view, and the toolbar is then looked up on the activity
            // rather than on that view.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Obtener la referencia de la toolbar de la actividad
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden after base.OnResume; if the activity has no main_toolbar, toolbar is null and
            // this line throws.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            // Set back before base.OnPause, and always to Visible: a toolbar that was Gone before
            // this screen opened is Visible after it leaves.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
