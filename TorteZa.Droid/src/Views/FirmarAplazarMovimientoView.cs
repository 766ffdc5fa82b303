/*
 * Presents the screen for signing a postponed movement as a fragment in the main view model's
 * content frame, with its layout named by FragmentId. The creation, resume and pause overrides
 * only defer to BaseFragment, so all behavior comes from the base class and the layout.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(FirmarAplazarMovimientoView))]
    public class FirmarAplazarMovimientoView : BaseFragment<FirmarAplazarMovimientoViewModel>
    {
        protected override int FragmentId => Resource.Layout.firmar_aplazar_movimiento_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
