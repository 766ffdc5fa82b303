using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The loan terms of the movements deferred together, with the pre-contract to open and accept before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AgruparMovimientosAplazablesDetalleView")]
    public class AgruparMovimientosAplazablesDetalleView : BaseFragment<AgruparMovimientosAplazablesDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.AgruparMovimientosAplazablesDetalleView;
    }
}
