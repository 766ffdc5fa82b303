/*
 * Shows the MiFID welcome fragment in the main content frame, hiding the host activity's shared
 * toolbar while visible. OnResume hides the toolbar found in OnCreateView and OnStop shows it
 * again, so other screens hosted by the same activity get it back.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioMiFIDWelcomeView")]
    public class ContratosUsuarioMiFIDWelcomeView : BaseFragment<ContratosUsuarioMiFIDWelcomeViewModel>
    {
        View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.contratosusuarios_fragment_mifidwelcome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The lookup goes through Activity because the toolbar sits in the host layout, not in
            // this fragment's layout.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is shown again only once the fragment is fully stopped, not merely
            // paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
