/*
 * Shows the contribution-suggestion fragment in the main content frame and hides the host
 * activity's shared toolbar while visible. The toolbar is found on the activity in OnCreateView,
 * hidden in OnResume and shown again in OnStop, so the next screen in the same activity has it
 * back.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentaConTuCasaSugerenciaAportacionView")]
    public class CuentaConTuCasaSugerenciaAportacionView : BaseFragment<CuentaConTuCasaSugerenciaAportacionViewModel>
    {
        View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.contratarcuentaconcasa_fragment_sugerenciaaportacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, so it is looked up there. The reference is
            // kept for the later visibility toggles.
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
            // Restoring the toolbar in OnStop rather than OnPause keeps it hidden during short
            // pauses while this fragment is still visible.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
