/*
 * Fragment for signing an access key change, shown in content_frame of the MainViewModel activity
 * and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of the access key change.
    /// </summary>
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    [Register("torteza.droid.views.CambiarClaveAccesoFirmaView")]
    public class CambiarClaveAccesoFirmaView : BaseFragment<CambiarClaveAccesoFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.cambiarclaveaccesofirmaview;
    }
}
