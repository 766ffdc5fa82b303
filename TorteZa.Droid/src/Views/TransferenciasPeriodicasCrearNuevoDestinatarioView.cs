using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A new payee for a standing transfer, handed back to the transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasCrearNuevoDestinatarioView")]
    public class TransferenciasPeriodicasCrearNuevoDestinatarioView : BaseFragment<TransferenciasPeriodicasCrearNuevoDestinatarioViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_crear_nuevo_destinatario;
    }
}
