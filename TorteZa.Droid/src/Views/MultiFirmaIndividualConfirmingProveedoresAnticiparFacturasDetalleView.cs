using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Multifirma.Info;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a supplier confirming: invoices paid in advance to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleView")]
    public class MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleView : BaseFragment<MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleView;
    }
}
