using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a card's change of repayment mode.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaFirmaView")]
    public class CambioModalidadTarjetaFirmaView : BaseFragment<CambioModalidadTarjetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjetafirma;
    }
}
