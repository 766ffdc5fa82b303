using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card activation's first step: the card's security code, checked before the pre-contract or the activation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ActivarTarjetaCVVView")]
    public class ActivarTarjetaCVVView : BaseFragment<ActivarTarjetaCVVViewModel>
    {
        protected override int FragmentId => Resource.Layout.activar_tarjeta_cvv_view;
    }
}
