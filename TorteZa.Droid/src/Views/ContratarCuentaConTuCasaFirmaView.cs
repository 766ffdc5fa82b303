using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of the "account with your home" opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaFirmaView")]
    public class ContratarCuentaConTuCasaFirmaView : BaseFragment<ContratarCuentaConTuCasaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratar_cuentacontucasa_firma_view;
    }
}
