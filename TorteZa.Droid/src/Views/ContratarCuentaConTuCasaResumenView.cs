/*
 * Shows the summary view model in MainViewModel's content_main container, not content_frame. The
 * fragment is added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an opened "account with your home".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaResumenView")]
    public class ContratarCuentaConTuCasaResumenView : BaseFragment<ContratarCuentaConTuCasaResumenViewModel>
    {
        /// <summary>
        /// The layout resource this override hands to the base fragment for its content.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratar_cuentacontucasa_resumen_view;
    }
}
