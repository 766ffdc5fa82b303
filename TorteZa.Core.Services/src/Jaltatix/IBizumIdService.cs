/*
 * Declares a Refit client for Bizum ID login-registration consents. It counts consents, reads
 * consent and connection details, accepts a consent through a start, finish and receipt sequence,
 * and denies or revokes one. Every call except the receipt posts a JSON body; the receipt is a GET
 * keyed by operation Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    [Headers("x-api-version: 2.0", "x-api-operation-group: login")]
    public interface IBizumIdService
    {
        [Post("/api/bizumid/registrologin/ObtenerNumeroConsentimientos")]
        Task<ObtenerNumeroConsentimientosBizumIDResponse>
            ObtenerNumeroConsentimientosBizumId([Body] ObtenerNumeroConsentimientosBizumIDRequest request);
        
        [Post("/api/bizumid/registrologin/detalle")]
        Task<ObtenerDetalleConsentimientoBizumIDResponse>
            ObtenerDetalleConsentimientoBizumId([Body] ObtenerDetalleConsentimientoBizumIDRequest request);
        
        [Post("/api/bizumid/registrologin/detallesConexiones")]
        Task<ObtenerDetalleConexionesBizumIDResponse>
            ObtenerDetalleConexionesBizumId([Body] ObtenerDetalleConexionesBizumIDRequest request);
        
        /// <summary>
        /// Acceptance start returns the shared IniciarOperacionResponse and finishing takes the
        /// shared FinalizarOperacionRequest, so this flow uses the same start and finish contract
        /// types as the other operation flows here.
        /// </summary>
        [Post("/api/bizumid/registrologin/aceptacion/iniciar")]
        Task<IniciarOperacionResponse>
            IniciarAceptacionConsentimientoBizumId([Body] IniciarAceptacionConsentimientoBizumIDRequest request);

        [Post("/api/bizumid/registrologin/aceptacion/finalizar")]
        Task<FinalizarAceptacionConsentimientoBizumIDResponse> FinalizarAceptacionConsentimientoBizumId(
            [Body] FinalizarOperacionRequest request);

        [Get("/api/bizumid/registrologin/aceptacion/{idOperacion}/justificante")]
        Task<ObtenerJustificanteAceptacionConsentimientoBizumIDResponse>
            ObtenerJustificanteAceptacionConsentimientoBizumID(
                [AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Denial and revocation are single posts with no start, finish or receipt step.
        /// </summary>
        [Post("/api/bizumid/registrologin/denegacion")]
        Task<DenegarConsentimientoBizumIDResponse>
            DenegarConsentimientoBizumID([Body] DenegarConsentimientoBizumIDRequest request);

        [Post("/api/bizumid/registrologin/revocacion")]
        Task<RevocarConsentimientoBizumIDResponse>
            RevocarConsentimientoBizumID([Body] RevocarConsentimientoBizumIDRequest request);

    }
}
