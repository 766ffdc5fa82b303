/*
 * Refit client for Euro6000Plus registration. It reads the user's registration state and a landing
 * URL, and it runs registration and the associated-product change as iniciar/finalizar pairs. It
 * also fetches the justificante for each of those two operations.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IEuro6000PlusService
    {
        [Get("/api/Euro6000Plus/GetEstadoRegistroUsuario")]
        Task<GetEstadoRegistroUsuarioEuro6000PlusResponse> GetEstadoRegistroUsuarioEuro6000Plus();

        /// <summary>
        /// nif is sent in the query string, where Refit URL-encodes it.
        /// </summary>
        [Get("/api/euro6000plus/landingUrl")]
        Task<GetLandingUrlEuro6000PlusResponse> GetLandingUrl([Query] string nif);

        [Post("/api/Euro6000Plus/alta/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionRegistroEuro6000Plus([Body] IniciarOperacionRegistroAltaEuro6000PlusRequest request);

        [Post("/api/Euro6000Plus/alta/finalizar")]
        Task<FinalizarOperacionRegistroAltaEuro6000PlusResponse> FinalizarOperacionRegistroEuro6000Plus([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The justificante calls take the Guid idOperacion as a query parameter rather than as a
        /// path segment.
        /// </summary>
        [Get("/api/euro6000plus/alta/justificante")]
        Task<GetJustificanteOperacionAltaEuro6000Response> GetJustificanteAlta([Query] Guid idOperacion);

        [Post("/api/Euro6000Plus/modificarProductoAsociado/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionModificarProductoAsociadoEuro6000Plus([Body] IniciarModificarProductoAsociadoEuro6000PlusRequest request);

        /// <summary>
        /// Like the registration pair, this finalizer reuses FinalizarOperacionRequest, so only the
        /// route tells the two flows apart.
        /// </summary>
        [Post("/api/Euro6000Plus/modificarProductoAsociado/finalizar")]
        Task<FinalizarModificarProductoAsociadoEuro6000PlusResponse> FinalizarOperacionModificarProductoAsociadoEuro6000Plus([Body] FinalizarOperacionRequest request);

        [Get("/api/euro6000plus/modificarProductoAsociado/justificante")]
        Task<GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse> GetJustificanteModificacion([Query] Guid idOperacion);
    }
}
