/*
 * Declares a Refit HTTP client contract for card operations. Refit builds the implementation at
 * run time: each attribute becomes a request whose path is relative to the client's base address,
 * and the response body is deserialized into the returned type. Calls fall into two route
 * families, plain /Tarjetas contracting and /Tarjetas/AltaModelo. Each family has simulate, start,
 * finish, sign and document-retrieval endpoints. The interface itself enforces no call order.
 * Calls on one operation are linked only by the idOperacion Guid placed in their paths.
 */
using System;
using System.Threading.Tasks;
using Refit;
using System.Net.Http;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public interface ITarjetasContratacionService
    {
        [Get("/Tarjetas/DatosMaestros")]
        Task<GetDatosMaestrosTarjetaResponse> GetDatosMaestrosTarjetas();

        /// <summary>
        /// Refit fills the {producto} placeholder from the parameter with the same name and
        /// URL-escapes the value. Renaming either the parameter or the placeholder alone breaks the
        /// client.
        /// </summary>
        [Get("/Tarjetas/{producto}/DatosBasicos")]
        Task<GetDatosBasicosTarjetaResponse> GetDatosBasicosProducto(string producto);

        [Post("/Tarjetas/Simular")]
        Task<SimularContratacionTarjetaResponse> SimularContratacionTarjeta([Body] SimularContratacionTarjetaRequest request);

        /// <summary>
        /// The Guid is formatted into a path segment. The same idOperacion selects the operation
        /// across the Obtener and Firmar routes of this family.
        /// </summary>
        [Get("/Tarjetas/{idOperacion}/Contratacion/ObtenerPrecontrato")]
        Task<ObtenerPrecontratoContratacionTarjetaResponse> ObtenerPrecontratoContratacionTarjeta(Guid idOperacion);

        [Get("/Tarjetas/{idOperacion}/Contratacion/ObtenerContrato")]
        Task<ObtenerContratoContratacionTarjetaResponse> ObtenerContratoContratacionTarjeta(Guid idOperacion);

        [Get("/Tarjetas/{idOperacion}/Contratacion/ObtenerAnexoDatos")]
        Task<ObtenerAnexoDatosContratacionTarjetaResponse> ObtenerAnexoDatosContratacionTarjeta(Guid idOperacion);

        [Get("/Tarjetas/{idOperacion}/Contratacion/ObtenerDocumentoIne")]
        Task<ObtenerDocumentoIneContratacionTarjetaResponse> ObtenerDocumentoIneContratacionTarjeta(Guid idOperacion);

        /// <summary>
        /// This method combines a path parameter with a body. idOperacion goes only into the URL,
        /// while request is serialized by Refit's configured content serializer.
        /// </summary>
        [Post("/Tarjetas/{idOperacion}/Contratacion/FirmarPrecontrato")]
        Task<FirmarPrecontratoContratacionTarjetaResponse> FirmarPrecontratoContratacionTarjeta(Guid idOperacion, [Body] FirmarPrecontratoContratacionTarjetaRequest request);

        [Post("/Tarjetas/IniciarContratacion")]
        Task<IniciarContratacionTarjetaResponse> IniciarContratacionTarjeta([Body] IniciarContratacionTarjetaRequest request);

        /// <summary>
        /// The route has no placeholder, so whatever identifies the operation to finish can only
        /// travel in the FinalizarOperacionRequest body. The same request type is shared with the
        /// AltaModelo and duplicate finish endpoints.
        /// </summary>
        [Post("/Tarjetas/FinalizarContratacion")]
        Task<FinalizarContratacionTarjetaResponse> FinalizarContratacionTarjeta([Body] FinalizarOperacionRequest request);

        [Get("/Tarjetas/{idOperacion}/Contratacion/ObtenerJustificante")]
        Task<ObtenerJustificanteContratacionTarjetaResponse> ObtenerJustificanteContratacionTarjeta(Guid idOperacion);

        /// <summary>
        /// nTarjeta is a string path segment. Refit escapes it, so characters such as slashes do
        /// not split the route.
        /// </summary>
        [Get("/Tarjetas/AltaModelo/Caracteristicas/{nTarjeta}")]
        Task<GetCaracteristicasTarjetaResponse> GetCaracteristicasTarjeta(string nTarjeta);

        [Post("/Tarjetas/AltaModelo/Simular")]
        Task<SimularAltaModeloTarjetaResponse> SimularAltaModeloTarjeta([Body] SimularAltaModeloTarjetaRequest request);

        [Post("/Tarjetas/AltaModelo/IniciarAltaModelo")]
        Task<IniciarAltaModeloTarjetaResponse> IniciarAltaModeloTarjeta([Body] IniciarAltaModeloTarjetaRequest request);

        [Post("/Tarjetas/AltaModelo/FinalizarAltaModelo")]
        Task<FinalizarAltaModeloTarjetaResponse> FinalizarAltaModeloTarjeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The duplicate variant has its own start and finish routes, but it reuses
        /// FinalizarOperacionRequest for finishing.
        /// </summary>
        [Post("/Tarjetas/AltaModelo/IniciarAltaModeloDuplicado")]
        Task<IniciarAltaModeloDuplicadoTarjetaResponse> IniciarAltaModeloDuplicadoTarjeta([Body] IniciarAltaModeloDuplicadoTarjetaRequest request);

        [Post("/Tarjetas/AltaModelo/FinalizarAltaModeloDuplicado")]
        Task<FinalizarAltaModeloDuplicadoTarjetaResponse> FinalizarAltaModeloDuplicadoTarjeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The AltaModelo document routes put idOperacion before the AltaModelo segment, mirroring
        /// the contracting routes above.
        /// </summary>
        [Get("/Tarjetas/{idOperacion}/AltaModelo/ObtenerJustificante")]
        Task<ObtenerJustificanteAltaModeloTarjetaResponse> ObtenerJustificanteAltaModeloTarjeta(Guid idOperacion);

        [Get("/Tarjetas/{idOperacion}/AltaModelo/ObtenerPrecontrato")]
        Task<ObtenerPrecontratoAltaModeloTarjetaResponse> ObtenerPrecontratoAltaModeloTarjeta(Guid idOperacion);

        [Post("/Tarjetas/{idOperacion}/AltaModelo/FirmarPrecontrato")]
        Task<FirmarPrecontratoAltaModeloTarjetaResponse> FirmarPrecontratoAltaModeloTarjeta(Guid idOperacion, [Body] FirmarPrecontratoAltaModeloTarjetaRequest request);

        [Get("/Tarjetas/{idOperacion}/AltaModelo/ObtenerDocumentoIne")]
        Task<ObtenerDocumentoIneAltaModeloTarjetaResponse> ObtenerDocumentoIneAltaModeloTarjeta(Guid idOperacion);

        [Get("/Tarjetas/{idOperacion}/AltaModelo/ObtenerAnexoDatos")]
        Task<ObtenerAnexoDatosAltaModeloTarjetaResponse> ObtenerAnexoDatosAltaModeloTarjeta(Guid idOperacion);
    }
}
