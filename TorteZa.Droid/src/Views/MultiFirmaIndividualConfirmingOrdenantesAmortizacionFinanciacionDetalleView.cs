using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Multifirma.Individual.Detalles;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a payer confirming: repayment of a financing to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleView")]
    public class MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleView : BaseFragment<MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleView;
    }
}
