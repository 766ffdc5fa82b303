/*
 * Fragment for signing a current account's opening, shown in content_frame of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a current account's opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaCorrienteFirmaView")]
    public class ContratacionCuentaCorrienteFirmaView : BaseFragment<ContratacionCuentaCorrienteFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratacion_cuentacorriente_firma;
    }
}
