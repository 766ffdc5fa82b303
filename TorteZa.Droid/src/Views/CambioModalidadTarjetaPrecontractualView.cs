using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pre-contract step of a card's change of repayment mode.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaPrecontractualView")]
    public class CambioModalidadTarjetaPrecontractualView : BaseFragment<CambioModalidadTarjetaPrecontractualViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjetaprecontractual;
    }
}
