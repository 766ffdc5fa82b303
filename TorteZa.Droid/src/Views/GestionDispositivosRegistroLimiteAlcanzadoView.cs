/*
 * Hosts a fragment in the main activity's content frame and hides the activity toolbar while it is
 * visible. OnCreateView stores the inflated view and the activity's toolbar. OnResume hides the
 * toolbar and OnStop shows it again, so the toolbar returns once this screen stops.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

using AndroidX.AppCompat.Widget;

using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Placed in content_frame of the MainViewModel activity and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionDispositivosRegistroLimiteAlcanzadoView")]
    public class GestionDispositivosRegistroLimiteAlcanzadoView : BaseFragment<GestionDispositivosRegistroLimiteAlcanzadoViewModel>
    {
        private View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.GestionDispositivosRegistroLimiteAlcanzadoView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity, since the toolbar is outside this fragment's layout.
            toolbar = Activity.FindViewById<Toolbar>(TorteZa.Droid.Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on each resume, because OnStop leaves it visible.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored only after the fragment is fully out of view, not when it is merely paused.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
