/*
 * Shows a waiting layout in the main content frame and hides the host activity's toolbar while it
 * is visible. The toolbar reference is captured in OnCreateView. OnResume hides the toolbar and
 * OnStop restores it, so screens that come after this one get the toolbar back.
 */
using Android;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarView")]
    public class GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarView : BaseFragment<GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Searched on the activity because the toolbar lives outside this fragment's layout
            // and is shared by every fragment in the frame.
            toolbar = Activity?.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Gone also removes the toolbar's space, letting this layout use the full height.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Pairs with the hiding in OnResume; without it, later screens in the same activity
            // would have no toolbar.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
