using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a change of a direct debit's charge account to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleView")]
    public class MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleView : BaseFragment<MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleView;
    }
}
