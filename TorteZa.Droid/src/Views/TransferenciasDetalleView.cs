using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a transfer, before signing or leaving it pending.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasDetalleView")]
    public class TransferenciasDetalleView : BaseFragment<TransferenciasDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.TransferenciasDetalleView;
    }
}
