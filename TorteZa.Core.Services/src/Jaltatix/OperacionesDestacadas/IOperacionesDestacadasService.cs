/*
 * Declares a Refit client that reads and replaces one resource, using the same route with GET and
 * POST.
 */
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;

namespace TorteZa.Core.Services.Jaltatix.OperacionesDestacadas
{
    public interface IOperacionesDestacadasService
    {
        #region GET
        
        [Get("/api/operacionesDestacadas")]
        Task<GetOperacionesDestacadasUsuarioResponse> GetOperacionesDestacadas();
        
        #endregion
        
        #region POST

        /// <summary>
        /// Returns a plain Task, so Refit reads no reply body. A non-success status still raises an
        /// exception.
        /// </summary>
        [Post("/api/operacionesDestacadas")]
        Task UpdateOperacionesDestacadas([Body] UpdateOperacionesDestacadasUsuarioRequest request);

        #endregion
    }
}
