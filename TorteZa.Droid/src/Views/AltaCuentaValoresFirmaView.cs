/*
 * Shows AltaCuentaValoresFirmaViewModel in content_frame of the MainViewModel activity as a
 * back-stacked fragment.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a securities account's opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaValoresFirmaView")]
    public class AltaCuentaValoresFirmaView : BaseFragment<AltaCuentaValoresFirmaViewModel>
    {
        /// <summary>
        /// Changing this id swaps the whole layout, since the class has no other member.
        /// </summary>
        protected override int FragmentId => Resource.Layout.altacuenta_valores_firma_view;
    }
}
