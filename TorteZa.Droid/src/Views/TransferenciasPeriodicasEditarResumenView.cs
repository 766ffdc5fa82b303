using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a standing transfer's change once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEditarResumenView")]
    public class TransferenciasPeriodicasEditarResumenView : BaseFragment<TransferenciasPeriodicasEditarResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_editar_resumen;
    }
}
