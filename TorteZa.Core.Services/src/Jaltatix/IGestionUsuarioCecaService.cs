/*
 * Refit contract for the Ceca user routes: a session-start call, then a user-management operation
 * split into iniciar, returning IniciarOperacionResponse, and finalizar, taking the shared
 * FinalizarOperacionRequest, all sent as POST bodies.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IGestionUsuarioCecaService
    {
        [Post("/api/bizum/BizumGestionUsuario/inicioSesion")]
        Task<InicioSesionCecaResponse> InicioSesionCeca(InicioSesionCecaRequest request);

        [Post("/api/bizum/BizumGestionUsuario/gestion/iniciar")]
        Task<IniciarOperacionResponse> IniciarGestionUsuarioCeca(IniciarGestionUsuarioCecaRequest request);

        [Post("/api/bizum/BizumGestionUsuario/gestion/finalizar")]
        Task<FinalizarGestionUsuarioCecaResponse> FinalizarGestionUsuarioCeca(FinalizarOperacionRequest request);
    }
}
