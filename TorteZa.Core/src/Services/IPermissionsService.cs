using System.Collections.Generic;
using System.Threading.Tasks;

using TorteZa.Core.Services.Permissions;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Contract for checking and requesting device permissions.
    /// </summary>
    public interface IPermissionsService
    {
        /// <summary>
        /// Only the location permission is checked here.
        /// </summary>
        bool HasLocationPermission();

        /// <summary>
        /// Checks permissions, events such as GPS, Internet, etc
        /// </summary>
        bool CheckPermissions();

        /// <summary>
        /// Events that is sent when the app starts the first time
        /// </summary>
        /// <returns>Lista de permisos</returns>
        Task<List<TipoPermiso>> CheckPermissionsFirstTime();

        /// <summary>
        /// Request all device permission
        /// </summary>
        Task<bool> RequestPermissions();
    }
}
