using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a new standing transfer, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasCrearDetalleView")]
    public class TransferenciasPeriodicasCrearDetalleView : BaseFragment<TransferenciasPeriodicasCrearDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_crear_detalle;
    }
}
