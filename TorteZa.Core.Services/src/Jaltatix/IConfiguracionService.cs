/*
 * Refit client contract for general configuration reads: conditions documents, splash screen,
 * service availability, contracting carousel, blog resources, the global configuration and single
 * resources by key. All seven methods are GETs, and four of them send the static Anonymous: true
 * header.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConfiguracionService
    {
        [Get("/api/configuracion/condiciones")]
        Task<CondicionesDocumentosGetResponse> GetDocumentosCondiciones();

        /// <summary>
        /// Refit flattens the request object's properties into query-string parameters, because the
        /// method is a GET and has no body.
        /// </summary>
        [Get("/api/configuracion/splashscreen")]
        [Headers("Anonymous: true")]
        Task<GetSplashScreenResponse> GetSplashScreen([Query] GetSplashScreenRequest request);

        [Get("/api/configuracion/disponibilidadservicio/{version}")]
        [Headers("Anonymous: true")]
        Task<ObtenerDisponibilidadServicioResponse> ObtenerDisponibilidad(string version);

        [Get("/api/configuracion/carruselContratacion")]
        Task<ObtenerCarruselContratacionResponse> ObtenerCarruselContrataciones();

        [Get("/api/configuracion/blog")]
        Task<ObtenerRecursosBlogResponse> ObtenerRecursosBlog();

        [Get("/api/configuracion")]
        [Headers("Anonymous: true")]
        Task<ConfiguracionResponse> GetConfiguracion();

        /// <summary>
        /// keyRecurso fills the route placeholder, so each call fetches one resource by its key.
        /// </summary>
        [Get("/api/configuracion/recurso/{keyRecurso}")]
        [Headers("Anonymous: true")]
        Task<ObtenerRecursoResponse> ObtenerRecurso(string keyRecurso);
    }
}
