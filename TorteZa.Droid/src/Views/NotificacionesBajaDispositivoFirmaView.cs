/*
 * Fragment for signing one device's removal from alerts, shown in content_frame under the
 * MainViewModel host and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a device's leaving the alerts.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.NotificacionesBajaDispositivoFirmaView")]
    public class NotificacionesBajaDispositivoFirmaView : BaseFragment<NotificacionesBajaDispositivoFirmaViewModel>
    {
        /// <summary>
        /// BaseFragment takes this layout, whose file name ends in _view, from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.notificaciones_baja_dispositivo_firma_view;
    }
}
