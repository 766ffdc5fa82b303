using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a payment file to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualFicherosDetalleView")]
    public class MultiFirmaIndividualFicherosDetalleView : BaseFragment<MultiFirmaIndividualFicherosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualFicherosDetalleView;
    }
}
