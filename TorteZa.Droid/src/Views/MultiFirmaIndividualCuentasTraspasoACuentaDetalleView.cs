using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an account-to-account transfer to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualCuentasTraspasoACuentaDetalleView")]
    public class MultiFirmaIndividualCuentasTraspasoACuentaDetalleView : BaseFragment<MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualCuentasTraspasoACuentaDetalleView;
    }
}
