using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Multifirma.Info;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a supplier confirming: invoices changed that waits for (or has) several signatures, opened from the operation's "more info".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaConfirmingProveedoresModificarFacturasInfoView")]
    public class MultiFirmaConfirmingProveedoresModificarFacturasInfoView : BaseFragment<MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaConfirmingProveedoresModificarFacturasInfoView;
    }
}
