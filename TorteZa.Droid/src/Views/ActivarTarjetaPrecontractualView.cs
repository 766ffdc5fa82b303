using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card activation's pre-contract step: the documents to download, sign and accept before going on.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ActivarTarjetaPrecontractualView")]
    public class ActivarTarjetaPrecontractualView : BaseFragment<ActivarTarjetaPrecontractualViewModel>
    {
        protected override int FragmentId => Resource.Layout.activar_tarjeta_precontractual_view;
    }
}
