/*
 * Fragment for signing the removal of every device from alerts, placed in MainViewModel's
 * content_frame, with Back returning to the previous step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of every device's leaving the alerts.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.NotificacionesBajaTodosDispositivosFirmaView")]
    public class NotificacionesBajaTodosDispositivosFirmaView : BaseFragment<NotificacionesBajaTodosDispositivosFirmaViewModel>
    {
        /// <summary>
        /// The layout constant is generated from the file
        /// notificaciones_baja_todos_dispositivos_firma_view.
        /// </summary>
        protected override int FragmentId => Resource.Layout.notificaciones_baja_todos_dispositivos_firma_view;
    }
}
