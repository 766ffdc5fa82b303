using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a tax payment's cancellation before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.GestionAnulacionImpuestosDetalleView")]
    public class GestionAnulacionImpuestosDetalleView : BaseFragment<GestionAnulacionImpuestosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.GestionAnulacionImpuestosDetalleView;
    }
}
