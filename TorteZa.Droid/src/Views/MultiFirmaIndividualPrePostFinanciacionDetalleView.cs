using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a pre- or post-financing to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualPrePostFinanciacionDetalleView")]
    public class MultiFirmaIndividualPrePostFinanciacionDetalleView : BaseFragment<MultiFirmaIndividualPrePostFinanciacionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualPrePostFinanciacionDetalleView;
    }
}
