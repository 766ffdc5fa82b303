using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a cheque or promissory note to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualChequesPagaresDetalleView")]
    public class MultiFirmaIndividualChequesPagaresDetalleView : BaseFragment<MultiFirmaIndividualChequesPagaresDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualChequesPagaresDetalleView;
    }
}
