using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a B2B direct debit of a bill to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualDomiciliacionReciboB2BDetalleView")]
    public class MultiFirmaIndividualDomiciliacionReciboB2BDetalleView : BaseFragment<MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualDomiciliacionReciboB2BDetalleView;
    }
}
