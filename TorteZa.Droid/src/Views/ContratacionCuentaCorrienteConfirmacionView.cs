/*
 * Fragment confirming a current account's opening, shown in content_frame of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a current account's opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaCorrienteConfirmacionView")]
    public class ContratacionCuentaCorrienteConfirmacionView : BaseFragment<ContratacionCuentaCorrienteConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratacion_cuentacorriente_confirmacion;
    }
}
