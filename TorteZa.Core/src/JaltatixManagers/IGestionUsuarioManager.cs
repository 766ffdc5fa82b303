using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for the user's peer-to-peer payment profile: CECA sign-in, profile data, push alert
/// registration and the authorisation for Talvotix to work with the profile. TryInicioSesionBizum
/// and EnsureAlertasPushSuscritas report the outcome as a bool, while the other members return the
/// service response as is. IniciarGestionUsuarioCeca and FinalizarGestionUsuarioCeca form one
/// two-step operation.
/// </summary>
public interface IGestionUsuarioManager
{
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - GestionUsuario: Solicitud Inicio Sesion Ceca
        /// Inicio
        /// </summary>
        /// <returns>InicioSesionCecaResponse</returns>
        public Task<InicioSesionCecaResponse> InicioSesionCeca();
        
                /// <summary>
        /// Operativa de Mobile Banking - Bizum - GestionUsuario: ConsultarDatosUsuarioBizum
        /// Consulta que tiene un usuario en su cuenta de Bizum
        /// </summary>
        /// <returns>ConsultarDatosUsuarioBizumResponse</returns>
        public Task<ConsultarDatosUsuarioBizumResponse> ConsultarDatosUsuarioBizum();
        
        /// <summary>
        /// Intentar inicio de sesión CECA 
        /// </summary>
        /// <returns>True si se indico con exito a jaltatix</returns>
        public Task<bool> TryInicioSesionBizum();
        
        /// <summary>
        /// Ensure el alertas push se han dado de alta en la consulta de contacto de Bizum
        /// </summary>
        public Task<bool> EnsureAlertasPushSuscritas();

        /// <summary>
        /// Operativa de Mobile Banking - Bizum - GestionUsuario: Iniciar Gestion Usuario Ceca
        /// Inicia la operativa que autoriza a Talvotix a trabajar con el perfil Bizum asociado al pasado parametro.
        /// </summary>
        /// <param name="request">IniciarGestionUsuarioCecaRequest</param>
        /// <returns>IniciarOperacionResponse</returns>
        Task<IniciarOperacionResponse> IniciarGestionUsuarioCeca(IniciarGestionUsuarioCecaRequest request);

        /// <summary>
        /// Operativa de Mobile Banking - Bizum - GestionUsuario: Finalizar Gestion Usuario Ceca
        /// Finaliza la operativa que autoriza a Talvotix a trabajar con el perfil Bizum asociado al pasado parametro.
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarGestionUsuarioCecaResponse</returns>
        Task<FinalizarGestionUsuarioCecaResponse> FinalizarGestionUsuarioCeca(FinalizarOperacionRequest request);
}
