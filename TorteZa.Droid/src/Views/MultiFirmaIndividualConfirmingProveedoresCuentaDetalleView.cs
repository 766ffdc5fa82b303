using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a supplier confirming: payment account to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingProveedoresCuentaDetalleView")]
    public class MultiFirmaIndividualConfirmingProveedoresCuentaDetalleView : BaseFragment<MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingProveedoresCuentaDetalleView;
    }
}
