/*
 * Presents AltaCuentaFondosResumenViewModel as a fragment in content_frame under the MainViewModel
 * activity, registered with Java under a fixed name and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a funds account's opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaFondosResumenView")]
    public class AltaCuentaFondosResumenView : BaseFragment<AltaCuentaFondosResumenViewModel>
    {
        /// <summary>
        /// The layout shares the altacuenta_fondos_ prefix with its signing step.
        /// </summary>
        protected override int FragmentId => Resource.Layout.altacuenta_fondos_resumen_view;
    }
}
