using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a payment cancellation to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualAnulacionPagosDetalleView")]
    public class MultiFirmaIndividualAnulacionPagosDetalleView : BaseFragment<MultiFirmaIndividualAnulacionPagosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualAnulacionPagosDetalleView;
    }
}
