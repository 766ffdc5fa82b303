/*
 * Presents a confirmation layout in the main content frame while hiding the activity's toolbar.
 * OnCreateView takes the toolbar from the host activity. OnResume sets it to Gone, and OnStop
 * makes it visible again when the fragment is no longer on screen. The toolbar is shared activity
 * state, so the hide and restore steps must stay paired.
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
    [Register("torteza.droid.views.GestionDispositivosAgregarConfirmarAntiguoConfirmacionView")]
    public class GestionDispositivosAgregarConfirmarAntiguoConfirmacionView : BaseFragment<GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModel>
    {
        private View view;

        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.GestionDispositivosAgregarConfirmarAntiguoConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is the activity's own, not part of this fragment's layout, so changes to
            // it outlast this screen.
            toolbar =
                 Activity?.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();        
            // Hidden on each resume because OnStop shows it every time the fragment stops.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {     
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored only in OnStop, so a merely paused fragment keeps the full-screen look
            // while still visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
