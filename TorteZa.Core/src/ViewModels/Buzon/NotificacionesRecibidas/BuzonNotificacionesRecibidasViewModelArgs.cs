/*
 * Empty navigation argument type that adds nothing to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas
{
    public class BuzonNotificacionesRecibidasViewModelArgs : BaseViewModelArgs { }
}
