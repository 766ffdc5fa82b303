using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Multifirma.Individual.Detalles;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a payer confirming: invoice buy-back to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleView")]
    public class MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleView : BaseFragment<MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleView;
    }
}
