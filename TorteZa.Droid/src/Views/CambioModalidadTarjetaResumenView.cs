using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary after a card's repayment mode is changed, the old and the new mode side by side.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaResumenView")]
    public class CambioModalidadTarjetaResumenView : BaseFragment<CambioModalidadTarjetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjetaresumen;
    }
}
