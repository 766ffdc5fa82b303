using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a cash withdrawal at a post office, opened from the operations list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashDetalleSacarEfectivoOficinaView")]
    public class CorreosCashDetalleSacarEfectivoOficinaView : BaseFragment<CorreosCashDetalleSacarEfectivoOficinaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_detalle_sacar_efectivo_oficina;
    }
}
