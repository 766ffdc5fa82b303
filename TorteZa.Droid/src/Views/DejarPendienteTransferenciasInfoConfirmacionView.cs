/*
 * Fragment shown in the main activity's content frame that hides the activity's shared toolbar
 * from resume until it stops.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Added to the back stack, so Back returns to the previous screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DejarPendienteTransferenciasInfoConfirmacionView")]
    public class DejarPendienteTransferenciasInfoConfirmacionView : BaseFragment<DejarPendienteTransferenciasInfoConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.DejarPendienteTransferenciasInfoConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = base.OnCreateView(inflater, container, savedInstanceState);
            // Taken from the host activity, whose layout must hold this id for OnResume and OnStop
            // to work.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return v;
        }

        public override void OnResume()
        {
            base.OnResume();
            //Ocultar el toolbar
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored on stop, not pause, so the toolbar stays hidden while the fragment is only
            // paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
