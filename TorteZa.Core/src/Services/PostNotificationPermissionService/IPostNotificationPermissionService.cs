using System.Threading.Tasks;

using MvvmCross;

using TorteZa.Core.Services.Permissions;

namespace TorteZa.Core.Services.PostNotificationPermissionService
{
    /// <summary>
    /// Interfaz para comprobar y solicitar el permiso para mostrar notificaciones de la aplicación
    /// </summary>
    public interface IPostNotificationPermissionService
    {
        /// <summary>
        /// Checks the permission and asks for it if needed; returns whether notifications may be
        /// shown.
        /// </summary>
        Task<bool> CheckAndRequestPermissions();
    }
}
