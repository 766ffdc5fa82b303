using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of an income assigned to a savings goal, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AsignarIngresoMetaDetalleView")]
    public class AsignarIngresoMetaDetalleView : BaseFragment<AsignarIngresoMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.AsignarIngresoMetaDetalleView;
    }
}
