/*
 * Fragment for signing the consent wizard, shown in content_frame of the MainViewModel activity
 * and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of the consent wizard.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsentimientosTGSSFirmaView")]
    public class ConsentimientosTGSSFirmaView : BaseFragment<ConsentimientosTGSSFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.consentimientostgss_firma_view;
    }
}
