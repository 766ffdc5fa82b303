using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The devices that get the customer's alerts, each of which may leave them, opened from the alerts' settings.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.NotificacionesConfigurarListadoDispositivosView")]
    public class NotificacionesConfigurarListadoDispositivosView : BaseFragment<NotificacionesConfigurarListadoDispositivosViewModel>
    {
        protected override int FragmentId => Resource.Layout.notificaciones_configurar_listado_dispositivos_view;
    }
}
