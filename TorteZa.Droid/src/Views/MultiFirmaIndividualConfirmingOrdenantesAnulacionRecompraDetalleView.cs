using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Multifirma.Info;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a payer confirming: cancellation of an invoice buy-back to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleView")]
    public class MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleView : BaseFragment<MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleView;
    }
}
