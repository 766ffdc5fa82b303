/*
 * Shows the fragment_anular_orden_pensiones_detalle layout in MainViewModel's content_frame. Each
 * lifecycle override only calls the base class, so this view adds nothing beyond naming its layout
 * through FragmentId.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Droid.Helpers;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Added to the back stack, so Back returns to the previous fragment in content_frame.
    /// </summary>
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenPensionesDetalleView")]
    public class AnularOrdenPensionesDetalleView : BaseFragment<AnularOrdenPensionesDetalleViewModel>
    {
        /// <summary>
        /// Layout resource handed to BaseFragment for inflation.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_anular_orden_pensiones_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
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
