/*
 * Declares a Refit client for shared Bizum lookups: operation and user-data queries, content
 * upload and download, the account list and the charity list. Every call except the account list
 * posts a JSON body, and no call addresses a resource by path parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    [Headers("x-api-version: 2.0", "x-api-operation-group: login")]
    public interface IBizumComunService
    {
        [Post("/api/bizum/consultarOperaciones")]
        Task<ConsultarOperacionesBizumResponse> ConsultarOperacionesBizum([Body] ConsultarOperacionesBizumRequest request);

        [Post("/api/bizum/consultarDatosUsuario")]
        Task<ConsultarDatosUsuarioBizumResponse> ConsultarDatosUsuarioBizum([Body] ConsultarDatosUsuarioBizumRequest request);

        [Post("/api/bizum/cargarContenido")]
        Task<CargarContenidoBizumResponse> CargarContenidoBizum([Body] CargarContenidoBizumRequest request);
        
        [Post("/api/bizum/descargarContenido")]
        Task<DescargarContenidoBizumResponse> DescargarContenidoBizum([Body] DescargarContenidoBizumRequest request);
        
        /// <summary>
        /// The only call here with no input; it is a plain GET carrying just the interface headers.
        /// </summary>
        [Get("/api/bizum/cuentas")]
        Task<ObtenerCuentasBizumResponse> ObtenerCuentasBizum();
        
        [Post("/api/bizum/listadoOngs")]
        Task<ConsultaListadoOngsResponse> ConsultaListadoOngs([Body] ConsultaListadoOngsRequest request);
    }
}
