using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a new standing transfer once it is created.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasCrearResumenView")]
    public class TransferenciasPeriodicasCrearResumenView : BaseFragment<TransferenciasPeriodicasCrearResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_crear_resumen;
    }
}
