using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Multifirma.Individual.Detalles;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a payer confirming: financing at maturity to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleView")]
    public class MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleView : BaseFragment<MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleView;
    }
}
