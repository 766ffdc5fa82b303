using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a transfer's deferral, as the movement's deferral is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.FirmarAplazarTransferenciaView")]
    public class FirmarAplazarTransferenciaView : BaseFragment<FirmarAplazarTransferenciaViewModel>
    {
        protected override int FragmentId => Resource.Layout.firmar_aplazar_transferencia_layout;
    }
}
