/*
 * Mixes asynchronous reads of remote configuration, links, phone sections, blog resources and
 * images with synchronous local settings: the public-office environment flag and clearing app
 * data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Enlace = TorteZa.Core.Models.Enlace;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IConfiguracionManager
    {
        Task<byte[]> GetImagenUrl(string keyImagen);
        Task<ObtenerDisponibilidadServicioResponse> ObtenerDisponibilidad(string version);
        Task<ObtenerRecursosBlogResponse> ObtenerRecursosBlog();
        Task<ConfiguracionResponse> GetConfiguracion();
        Task<List<EnlaceSeccion>> GetEnlacesInteres();
        Task<List<TelefonoSeccion>> GetTelefonosSeccion();
        /// <summary>
        /// Enlace resolves through the alias to TorteZa.Core.Models.Enlace, not a contract type.
        /// </summary>
        Task<Enlace> GetEnlaceEntradas();
        Task<ObtenerRecursoResponse> ObtenerRecurso(string keyRecurso);
        bool GetEntornoOficinaPublica();
        void SetEntornoOficinaPublica(bool publico);
        /// <summary>
        /// Callers that pass no argument get restablecerTutorial set to true.
        /// </summary>
        void DeleteAppData(bool restablecerTutorial = true);
    }
}
