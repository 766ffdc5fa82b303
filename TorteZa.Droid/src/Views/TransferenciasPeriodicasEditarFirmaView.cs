/*
 * Shows the signing step for a standing transfer change in fragment_container under
 * MainViewModel's host, like the creation signing step, and adds it to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a standing transfer's change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEditarFirmaView")]
    public class TransferenciasPeriodicasEditarFirmaView : BaseFragment<TransferenciasPeriodicasEditarFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_editar_firma;
    }
}
