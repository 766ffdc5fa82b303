/*
 * Refit client contract for contracts: listing them, validating and accumulating limits, listing
 * the holders of one contract, and managing conditions. There are two parallel condition flows:
 * the general contract conditions under /api/contratos and the family conditions under
 * /api/CondicionesContratosFamilia. Each flow has a fetch call, an accepted-conditions check, a
 * latest-accepted-version call and an accept call. Only the family flow adds a reject call.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IContratosService
    {
        [Get("/api/Contratos")]
        Task<GetContratosResponse> GetContratos();

        /// <summary>
        /// Limit validation is a POST with a request body. The validar/limite route is separate
        /// from validar/limite/acumular below, which has its own request and response types.
        /// </summary>
        [Post("/api/Contratos/validar/limite")]
        Task<PostValidarLimitesResponse> ValidarLimiteContrato([Body] PostValidarLimitesRequest validacionLimitesRequest);

        [Post("/api/Contratos/validar/limite/acumular")]
        Task<PostValidarLimitesAcumularResponse> AcumularLimiteContrato([Body] PostValidarLimitesAcumularRequest acumularRequest);

        /// <summary>
        /// codigoContrato is a string placed in the path to list that contract's holders.
        /// </summary>
        [Get("/api/Contratos/{codigoContrato}/titulares")]
        Task<GetTitularesContratoResponse> GetTitularesContrato(string codigoContrato);

        [Post("/api/contratos/aceptarcondiciones")]
        Task<PostContratoAceptarCondicionesResponse> AceptarCondicionesContrato([Body] PostContratoAceptarCondicionesRequest request);

        [Get("/api/contratos/getcondiciones")]
        Task<GetContratosCondicionesResponse> ObtenerContratosCondiciones([Query] GetContratosCondicionesRequest request);

        /// <summary>
        /// Takes no parameters, so nothing in the call picks a contract or a version. The server
        /// decides which latest accepted version it returns.
        /// </summary>
        [Get("/api/contratos/getultimaversioncontratocondicionesaceptada")]
        Task<GetUltimaVersionContratoCondicionesAceptadaResponse> ObtenerUltimaVersionContratoCondicionesAceptada();

        [Get("/api/contratos/condicionesaceptadas")]
        Task<GetContratoCondicionesAceptadasResponse> ObtenerContratoCondicionesAceptadas([Query] GetContratoCondicionesAceptadasRequest request);

        /// <summary>
        /// The family accepted-check and fetch are GETs whose request objects Refit flattens into
        /// query-string parameters, like their general counterparts above.
        /// </summary>
        [Get("/api/CondicionesContratosFamilia/CondicionesFamiliaAceptadas")]
        Task<ContratoCondicionesFamiliaAceptadasResponse> ContratoCondicionesFamiliaAceptadas([Query] ContratoCondicionesFamiliaAceptadasRequest request);

        [Get("/api/CondicionesContratosFamilia/GetCondicionesFamilia")]
        Task<GetContratosCondicionesFamiliaResponse> GetContratosCondicionesFamilia([Query] GetContratosCondicionesFamiliaRequest request);

        [Get("/api/CondicionesContratosFamilia/GetUltimaVersionContratoCondicionesFamiliaAceptada")]
        Task<GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse> GetUltimaVersionContratoCondicionesFamiliaAceptada();

        [Post("/api/CondicionesContratosFamilia/AceptarCondicionesFamilia")]
        Task<GuardarAceptacionContratoCondicionesFamiliaResponse> GuardarAceptacionCondicionesFamilia([Body] GuardarAceptacionContratoCondicionesFamiliaRequest request);

        /// <summary>
        /// Rejection exists only in the family flow, because the general conditions flow has no
        /// matching endpoint.
        /// </summary>
        [Post("/api/CondicionesContratosFamilia/RechazarCondicionesFamilia")]
        Task<RechazarContratoCondicionesFamiliaResponse> RechazarCondicionesFamilia([Body] RechazarContratoCondicionesFamiliaRequest request);
    }
}
