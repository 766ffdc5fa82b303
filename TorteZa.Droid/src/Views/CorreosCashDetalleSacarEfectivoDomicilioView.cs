using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a cash withdrawal sent home, opened from the operations list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashDetalleSacarEfectivoDomicilioView")]
    public class CorreosCashDetalleSacarEfectivoDomicilioView : BaseFragment<CorreosCashDetalleSacarEfectivoDomicilioViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_detalle_sacar_efectivo_domicilio;
    }
}
