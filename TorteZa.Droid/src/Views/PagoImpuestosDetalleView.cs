using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of the tax payment's data before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.PagoImpuestosDetalleView")]
    public class PagoImpuestosDetalleView : BaseFragment<PagoImpuestosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.PagoImpuestosDetalleView;
    }
}
