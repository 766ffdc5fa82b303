/*
 * Places the international transfer review view model in content_frame of MainViewModel's host,
 * and adds it to the back stack so Back from a later screen brings it back.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of an international transfer, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasInternacionalDetalleView")]
    public class TransferenciasInternacionalDetalleView : BaseFragment<TransferenciasInternacionalDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasInternacionalDetalleView;
    }
}
