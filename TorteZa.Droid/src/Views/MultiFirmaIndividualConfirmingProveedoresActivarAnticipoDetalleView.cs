using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a supplier confirming: automatic advance switched on to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleView")]
    public class MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleView : BaseFragment<MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleView;
    }
}
