/*
 * AltaCuentaFondosFirmaViewModel is presented through this fragment in content_frame of the
 * MainViewModel activity and pushed onto the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a funds account's opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaFondosFirmaView")]
    public class AltaCuentaFondosFirmaView : BaseFragment<AltaCuentaFondosFirmaViewModel>
    {
        /// <summary>
        /// The only member of the class, so this layout defines the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.altacuenta_fondos_firma_view;
    }
}
