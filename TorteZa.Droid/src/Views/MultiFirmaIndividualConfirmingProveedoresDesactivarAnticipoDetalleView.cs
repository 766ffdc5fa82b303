using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a supplier confirming: automatic advance switched off to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleView")]
    public class MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleView : BaseFragment<MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleView;
    }
}
