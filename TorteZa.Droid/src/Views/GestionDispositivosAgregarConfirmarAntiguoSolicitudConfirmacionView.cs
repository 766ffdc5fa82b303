/*
 * Hosts the old-device confirmation view model as a fragment in the main host's content_frame, on
 * the back stack; Register fixes its Java-side class name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation that the old device accepted the new device's request.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionDispositivosAgregarConfirmarAntiguoSolicitudConfirmacionView")]
    public class GestionDispositivosAgregarConfirmarAntiguoSolicitudConfirmacionView : BaseFragment<GestionDispositivosAgregarConfirmarAntiguoSolicitudConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource, named after its layout file.
        /// </summary>
        protected override int FragmentId => Resource.Layout.GestionDispositivosAgregarConfirmarAntiguoSolicitudConfirmacionView;
    }
}
