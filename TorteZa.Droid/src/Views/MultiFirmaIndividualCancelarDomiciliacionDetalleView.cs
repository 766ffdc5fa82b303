using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a direct-debit cancellation to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualCancelarDomiciliacionDetalleView")]
    public class MultiFirmaIndividualCancelarDomiciliacionDetalleView : BaseFragment<MultiFirmaIndividualCancelarDomiciliacionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualCancelarDomiciliacionDetalleView;
    }
}
