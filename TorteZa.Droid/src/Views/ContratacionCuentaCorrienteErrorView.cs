/*
 * Fragment for a failed current account opening, shown in content_frame of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of a current account's opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaCorrienteErrorView")]
    public class ContratacionCuentaCorrienteErrorView : BaseFragment<ContratacionCuentaCorrienteErrorViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratacion_cuentacorriente_error;
    }
}
