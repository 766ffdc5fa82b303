using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The number of holders of the "account with your home", its first step after the welcome.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaNumeroTitularesView")]
    public class ContratarCuentaConTuCasaNumeroTitularesView : BaseFragment<ContratarCuentaConTuCasaNumeroTitularesViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratar_cuentacontucasa_numerotitulares_view;
    }
}
