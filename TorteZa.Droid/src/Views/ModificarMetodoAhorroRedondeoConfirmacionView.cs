/*
 * Shows the confirmation step for a changed round-up savings method inside the main screen's
 * content frame. The activity's shared toolbar is found when the view is created, hidden on every
 * resume and made visible again once the fragment stops.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross shows this fragment in content_frame under the MainViewModel host and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroRedondeoConfirmacionView")]
    public class ModificarMetodoAhorroRedondeoConfirmacionView : BaseFragment<ModificarMetodoAhorroRedondeoConfirmacionViewModel>
    {

        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_redondeo_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is found in the activity's views, not this fragment's, so the activity
            // must provide it before OnResume hides it.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }


        /// <summary>
        /// The toolbar is restored here rather than in OnPause, so it stays hidden while the
        /// fragment is only paused.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
