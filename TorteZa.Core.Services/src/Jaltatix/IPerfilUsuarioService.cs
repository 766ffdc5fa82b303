/*
 * Refit client that reads the user profile with a GET and updates it by POSTing an
 * ActualizarPerfilRequest body, both under /api/usuario/perfil.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPerfilUsuarioService
    {
        [Get("/api/usuario/perfil/obtener")]
        Task<ObtenerPerfilResponse> ObtenerPerfil();

        [Post("/api/usuario/perfil/actualizar")]
        Task<ActualizarPerfilResponse> ActualizarPerfil([Body] ActualizarPerfilRequest request);
    }
}
