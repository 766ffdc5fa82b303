using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for reading and saving the user's highlighted operations.
/// </summary>
public interface IOperacionesDestacadasManager
{
        /// <summary>
        /// Get Operaciones Destacadas Usuario
        /// </summary>
        /// <returns>GetOperacionesDestacadasUsuarioResponse</returns>
        Task<GetOperacionesDestacadasUsuarioResponse> GetOperacionesDestacadas();

        /// <summary>
        /// Update Operaciones Destacadas Usuario
        /// </summary>
        /// <param name="request">UpdateOperacionesDestacadasUsuarioRequest</param>
        /// <returns>Task</returns>
        Task UpdateOperacionesDestacadas(UpdateOperacionesDestacadasUsuarioRequest request);
}
