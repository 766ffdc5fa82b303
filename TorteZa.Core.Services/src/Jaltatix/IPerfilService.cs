/*
 * Declares the Refit client for the perfilado routes: products (listing, aliases, order), the
 * default contract, read-only-mode conditions, operativity and limit changes, the beneficiary and
 * prepaid-card address books, and the profile photo. Refit generates the implementation, sending
 * each call with the verb and path in its attribute, relative to the HttpClient base address. It
 * serializes [Body] arguments into the request content. Confirmed changes are split into an
 * iniciar route and a finalizar route under one prefix. Seven of the eight iniciar calls return
 * the shared IniciarOperacionResponse, and every finalizar call sends the shared
 * FinalizarOperacionRequest, so those shared contracts carry what links the two steps.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPerfilService
    {
        /// <summary>
        /// Uses the same route as UpdatePerfiladoProductos below; only the verb (GET here, POST
        /// there) tells the server whether to read or update.
        /// </summary>
        [Get("/api/perfilado/productos")]
        Task<GetPerfiladoProductosResponse> GetPerfiladoProductos();

        [Post("/api/perfilado/productos")]
        Task<PerfilProductosUpdateResponse> UpdatePerfiladoProductos([Body] PerfilProductosUpdateRequest request);

        [Put("/api/perfilado/productos/alias")]
        Task<EditarAliasResponse> EditarAliasProducto([Body] EditarAliasRequest request);

        [Put("/api/perfilado/productos/orden")]
        Task<EditarOrdenResponse> EditarOrdenesProductos([Body] EditarOrdenRequest request);
        [Post("/api/perfilado/contratoPorDefecto")]
        Task<SeleccionarContratoPorDefectoResponse> SeleccionarContratoPorDefecto([Body] SeleccionarContratoPorDefectoRequest request);

        /// <summary>
        /// The modo consulta routes share one prefix: GET reads the conditions, POST to /aceptar
        /// sends the acceptance request, and GET to /documento fetches the document, each with its
        /// own response type.
        /// </summary>
        [Get("/api/perfilado/condicionesmodoconsulta")]
        Task<ObtenerCondicionesSoloLecturaResponse> GetCondicionesSoloLectura();

        [Post("/api/perfilado/condicionesmodoconsulta/aceptar")]
        Task<AceptarCondicionesSoloLecturaResponse> AceptarCondicionesSoloLectura([Body] AceptarCondicionesSoloLecturaRequest request);

        [Get("/api/perfilado/condicionesmodoconsulta/documento")]
        Task<GetDocumentoCondicionesModoConsultaResponse> GetDocumentoCondicionesModoConsulta();

        // Modificar Operatividad
        [Post("/api/Perfilado/modificarOperatividad/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarModificarOperatividad([Body] IniciarModificarOperatividadRequest request);

        /// <summary>
        /// The request type is written with global:: because a bare Jaltatix.… name inside
        /// namespace TorteZa.Core.Services.Jaltatix would bind to this project's own Jaltatix
        /// namespace and fail to compile. The capital P in Perfilado is sent as written, unlike the
        /// lowercase perfilado routes.
        /// </summary>
        [Post("/api/Perfilado/modificarOperatividad/finalizar")]
        Task<FinalizarModificarOperatividadResponse> FinalizarModificarOperatividad([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        // Configuración de Límites
        [Get("/api/perfilado/getlimites")]
        Task<GetLimitesResponse> GetLimites();

        /// <summary>
        /// Returns the shared IniciarOperacionResponse from the Contract namespace, which the
        /// Contract.Perfilado using directive does not import, so it is fully qualified.
        /// </summary>
        [Post("/api/Perfilado/modificarLimites/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarModificarLimites([Body] IniciarModificarLimitesRequest request);

        [Post("/api/Perfilado/modificarLimites/finalizar")]
        Task<FinalizarModificarLimitesResponse> FinalizarModificarLimites([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        // Agenda de Beneficiarios
        [Get("/api/perfilado/Agenda/GetBeneficiarios")]
        Task<GetAgendaBeneficiariosResponse> GetAgendaBeneficiarios();

        /// <summary>
        /// Beneficiaries have both this single add POST and the alta iniciar/finalizar pair below.
        /// Refit sends each to its own path with no link between them.
        /// </summary>
        [Post("/api/perfilado/Agenda/beneficiarios/add")]
        Task<AddAgendaBeneficiariosResponse> AddBeneficiario([Body] AddAgendaBeneficiariosRequest request);

        [Post("/api/perfilado/Agenda/beneficiarios/alta/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionAltaBeneficiario([Body] IniciarOperacionAltaBeneficiarioRequest request);

        [Post("/api/perfilado/Agenda/beneficiarios/alta/finalizar")]
        Task<FinalizarOperacionAltaBeneficiarioResponse> FinalizarOperacionAltaBeneficiario([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        /// <summary>
        /// The baja and modificacion routes repeat the segment as Agenda/agenda, unlike the alta
        /// routes, and Refit sends each path exactly as written.
        /// </summary>
        [Post("/api/perfilado/Agenda/agenda/beneficiarios/baja/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionBajaBeneficiario([Body] IniciarOperacionBajaBeneficiarioRequest request);

        /// <summary>
        /// Returns FinalizarFirmaBaseResponse, where each of the other finalizar calls has an
        /// operation-specific response type.
        /// </summary>
        [Post("/api/perfilado/Agenda/agenda/beneficiarios/baja/finalizar")]
        Task<FinalizarFirmaBaseResponse> FinalizarOperacionBajaBeneficiario([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        [Post("/api/perfilado/Agenda/agenda/beneficiarios/modificacion/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionModificacionBeneficiario([Body] IniciarOperacionModificacionBeneficiarioRequest request);

        /// <summary>
        /// The response type comes from Contract.Perfilado.Response, which no using directive
        /// imports, so it is written out in full.
        /// </summary>
        [Post("/api/perfilado/Agenda/agenda/beneficiarios/modificacion/finalizar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response.FinalizarOperacionModificacionBeneficiarioResponse> FinalizarOperacionModificacionBeneficiario([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        // Foto de Perfil
        [Post("/api/perfilado/foto")]
        Task<ModificarFotoResponse> AñadirModificarFoto([Body] ModificarFotoRequest request);

        /// <summary>
        /// The photo uses one route for all three verbs: POST with a ModificarFotoRequest body to
        /// add or replace, GET to read, and DELETE to remove. None of them takes an identifier.
        /// </summary>
        [Get("/api/perfilado/foto")]
        Task<GetFotoResponse> ObtenerFoto();

        [Delete("/api/perfilado/foto")]
        Task<EliminarFotoResponse> EliminarFoto();

        // Agenda de Tarjetas Prepago
        [Get("/api/perfilado/AgendaTarjetasPrepago/getTarjetasPrepago")]
        Task<GetAgendaTarjetasPrepagoResponse> GetAgendaTarjetasPrepago();

        /// <summary>
        /// Refit puts numeroTarjeta into the {numeroTarjeta} path segment and URL-escapes it, so a
        /// value such as "ab/c" becomes the single segment ab%2Fc rather than two segments.
        /// </summary>
        [Get("/api/perfilado/AgendaTarjetasPrepago/validarTarjetaPrepago/{numeroTarjeta}")]
        Task<ValidarTarjetaPrepagoResponse> ValidarTarjetaPrepago([AliasAs("numeroTarjeta")] string numeroTarjeta);

        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/add")]
        Task<AddAgendaTarjetasPrepagoResponse> AddTarjetaPrepago([Body] AddAgendaTarjetaPrepagoRequest request);

        /// <summary>
        /// The only iniciar call with its own response type,
        /// IniciarOperacionAltaTarjetaPrepagoResponse, instead of the shared
        /// IniciarOperacionResponse, so it cannot be handled through the same type as the others.
        /// </summary>
        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/alta/iniciar")]
        Task<IniciarOperacionAltaTarjetaPrepagoResponse> IniciarOperacionAltaTarjetaPrepago([Body] IniciarOperacionAltaTarjetaPrepagoRequest request);

        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/alta/finalizar")]
        Task<FinalizarOperacionAltaTarjetaPrepagoResponse> FinalizarOperacionAltaTarjetaPrepago([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/modificar/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionModificarTarjetasPrepago([Body] IniciarOperacionModificarTarjetaPrepagoRequest request);

        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/modificar/finalizar")]
        Task<FinalizarOperacionModificarTarjetaPrepagoResponse> FinalizarOperacionModificarTarjetaPrepago([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/baja/iniciar")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionBajaTarjetaPrepago([Body] IniciarOperacionBajaTarjetaPrepagoRequest request);

        [Post("/api/perfilado/AgendaTarjetasPrepago/tarjetasPrepago/baja/finalizar")]
        Task<FinalizarOperacionBajaTarjetaPrepagoResponse> FinalizarOperacionBajaTarjetaPrepago([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);
    }
}
