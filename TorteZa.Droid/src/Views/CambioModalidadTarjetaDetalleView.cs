using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a card's change of repayment mode, before its pre-contract or its signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaDetalleView")]
    public class CambioModalidadTarjetaDetalleView : BaseFragment<CambioModalidadTarjetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjetadetalle;
    }
}
