/*
 * Declares the remote funds API as a Refit interface, so the library generates the HTTP client at
 * runtime and no implementation is written by hand. Each method maps to one relative route,
 * combined with the base address of the HttpClient the client is built on, and the response JSON
 * is deserialized into the typed result. The calls cover fund and family lookups, account
 * positions, totals and movements, operation detail by id, and simulate, start, finish,
 * pre-contract and signing calls for buys, sells, internal and external transfers and their
 * cancellations. Every Finalizar call takes the same FinalizarOperacionRequest type. The interface
 * itself sets no order between calls and keeps no state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Coverage tools skip this type; it has no body of its own to measure, since Refit supplies
    /// the implementation.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public interface IFondosJaltatixService
    {
        /// <summary>
        /// On a Post route with no placeholder, the single request object is serialized as the JSON
        /// body.
        /// </summary>
        [Post("/ObtenerOrdenes")]
        Task<GetOrdenesFondosResponse> ObtenerOrdenes(GetOrdenesFondosRequest request);

        /// <summary>
        /// The route ends with a slash, unlike the others, and is sent with it exactly as written.
        /// </summary>
        [Post("/ObtenerFondos/")]
        Task<GetFondosResponse> ObtenerFondos(GetFondosRequest request);

        /// <summary>
        /// The ISIN fills the path placeholder and is escaped into that segment rather than sent as
        /// a body, even though the verb is Post.
        /// </summary>
        [Post("/ObtenerFondosByIsin/{isin}")]
        Task<GetFondoResponse> GetFondoByIsin(string isin);

        [Post("/ObtenerFondosByFamilia")]
        Task<GetFamiliasResponse> ObtenerFamilias(GetFamiliasRequest request);

        [Post("/ObtenerJustificante")]
        Task<GetJustificanteResponse> ObtenerJustificante(GetJustificanteRequest request);

        /// <summary>
        /// Get routes carry no body, so every input has to travel in the path, as the account id
        /// does here.
        /// </summary>
        [Get("/ObtenerSumatoriosCuentaFondo/{idCuentaFondo}")]
        Task<GetSumatoriosCuentaFondoResponse> ObtenerSumatoriosCuentaFondo(string idCuentaFondo);

        /// <summary>
        /// Both values become path segments, so a fund name holding spaces or reserved characters
        /// reaches the server escaped.
        /// </summary>
        [Post("/ObtenerSumatoriosFondo/{idCuentaFondo}/{nombreFondo}")]
        Task<GetSumatoriosFondoResponse> ObtenerSumatoriosFondo(string idCuentaFondo, string nombreFondo);

        [Get("/ObtenerPosicionesCuentaFondo/{idCuentaFondo}")]
        Task<GetPosicionesCuentaFondoResponse> ObtenerPosicionesCuentaFondo(string idCuentaFondo);

        [Get("/ObtenerDocumentosCuentaFondo/{idCuentaFondo}")]
        Task<GetDocumentosFondosResponse> ObtenerDocumentosCuentaFondo(string idCuentaFondo);        

        /// <summary>
        /// Placeholders are bound to parameters by name, so renaming cuenta or fondo without
        /// updating the route breaks the binding.
        /// </summary>
        [Get("/ObtenerCambiosPendientesAportacionPeriodica/{cuenta}/{fondo}")]
        Task<GetCambiosPendientesFondosPlanSistematicoResponse> ObtenerCambiosPendientesAportacionPeriodica(string cuenta, string fondo);

        [Get("/ObtenerPosicionCuentaPlanesSistematicos/{cuentaFondo}")]
        Task<GetPosicionCuentaPlanesSistematicosResponse> ObtenerPosicionCuentaPlanesSistematicos(string cuentaFondo);
        
        [Post("/ObtenerFondosExternos")]
        Task<GetFondosExternosResponse> GetFondosExternos(GetFondosExternosRequest request);

        /// <summary>
        /// The decimal amount is formatted as text into the last path segment, so an amount of
        /// 1500.50 is part of the URL, not a body field.
        /// </summary>
        [Get("/ObtenerFondoRecomendado/{claveValor}/{importe}")]
        Task<GetFondoRecomendadoResponse> GetFondoRecomendado(string claveValor, decimal importe);
        
        /// <summary>
        /// Post with only a path value: the request is sent with no JSON body.
        /// </summary>
        [Post("/GetFondosSubclases/{claveValor}")]
        Task<GetFondosSubclasesResponse> GetFondosSubclases(string claveValor);

        [Post("/ObtenerInformacionFondo/{idCuentaFondo}/{codigoIsin}")]
        Task<GetInformacionFondoResponse> GetInformacionFondo(string idCuentaFondo, string codigoIsin);
        
        /// <summary>
        /// Unlike most calls here, the result type has no Get prefix, but it is still read from the
        /// response JSON the same way.
        /// </summary>
        [Post("/GetDatosCalculadosInformacionGraficaFondosTalvotix")]
        Task<DatosCalculadosInformacionGraficaFondosTalvotixResponse> GetDatosCalculadosInformacionGraficaFondosTalvotix(DatosCalculadosInformacionGraficaFondosTalvotixRequest request);

        [Post("/GetRentabilidadesCuentaFondo/{idCuentaFondo}")]
        Task<GetRentabilidadesCuentaResponse> GetRentabilidadesCuentaFondo(string idCuentaFondo);

        [Post("/ObtenerDetalleCuentaFondo/{idCuentaFondo}")]
        Task<GetDetalleCuentaFondoResponse> ObtenerDetalleCuentaFondo(string idCuentaFondo);

        /// <summary>
        /// The operation detail calls from here on share one shape: an operation id in the path and
        /// a typed detail response.
        /// </summary>
        [Get("/ObtenerDetalleCompraFondos/{idOperacion}")]
        Task<GetDetalleCompraFondosResponse> ObtenerDetalleCompraFondos(string idOperacion);


        [Get("/ObtenerDetalleVentaFondo/{idOperacion}")]
        Task<GetDetalleVentaFondosResponse> ObtenerDetalleVentaFondo(string idOperacion);


        [Get("/ObtenerDetalleTraspasoFondo/{idOperacion}")]
        Task<GetDetalleTraspasoFondosResponse> ObtenerDetalleTraspasoFondo(string idOperacion);



        [Get("/ObtenerDetalleAnulacionCompraFondos/{idOperacion}")]
        Task<GetDetalleAnulacionCompraFondosResponse> ObtenerDetalleAnulacionCompraFondos(string idOperacion);


        [Get("/ObtenerDetalleAnulacionVentaFondos/{idOperacion}")]
        Task<GetDetalleAnulacionVentaFondosResponse> ObtenerDetalleAnulacionVentaFondos(string idOperacion);


        [Get("/ObtenerDetalleAnulacionTraspaso/{idOperacion}")]
        Task<GetDetalleAnulacionTraspasoFondosResponse> ObtenerDetalleAnulacionTraspaso(string idOperacion);

        [Get("/ObtenerDetallePlanSistemicoFondo/{idOperacion}")]
        Task<GetDetallePlanSistematicoFondoResponse> ObtenerDetallePlanSistemicoFondo(string idOperacion);

        /// <summary>
        /// Starting a cancellation sends a request object and returns a response typed only for
        /// this cancellation kind.
        /// </summary>
        [Post("/IniciarAnulacionCompraFondo")] 
        Task<IniciarAnulacionCompraFondoResponse> IniciarAnulacionCompraFondo(IniciarAnulacionCompraFondoRequest request);

        /// <summary>
        /// Finishing takes the shared FinalizarOperacionRequest, the same type used by every other
        /// Finalizar call in this interface.
        /// </summary>
        [Post("/FinalizarAnulacionCompraFondo")] 
        Task<FinalizarAnulacionCompraFondoResponse> FinalizarAnulacionCompraFondo(FinalizarOperacionRequest request);

        /// <summary>
        /// The Guid has no placeholder in the route, and as a simple value Refit sends it in the
        /// query string instead of as the body.
        /// </summary>
        [Post("/ObtenerOrdenDocumentoAnulacionCompraFondo")]
        Task<ObtenerOrdenDocumentoAnulacionCompraFondoResponse> ObtenerOrdenDocumentoAnulacionCompraFondo(Guid idOperacion);

        [Post("/IniciarAnulacionVentaFondo")]
        Task<IniciarAnulacionVentaFondoResponse> IniciarAnulacionVentaFondo(IniciarAnulacionVentaFondoRequest request);

        [Post("/FinalizarAnulacionVentaFondo")]
        Task<FinalizarAnulacionVentaFondoResponse> FinalizarAnulacionVentaFondo(FinalizarOperacionRequest request);

        [Post("/IniciarAnulacionTraspasoFondo")]
        Task<IniciarAnulacionTraspasoFondoResponse> IniciarAnulacionTraspasoFondo(IniciarAnulacionTraspasoFondoRequest request); 

        [Post("/FinalizarAnulacionTraspasoFondo")] 
        Task<FinalizarAnulacionTraspasoFondoResponse> FinalizarAnulacionTraspasoFondo(FinalizarOperacionRequest request);

        [Post("/ObtenerOrdenDocumentoAnulacionTraspasoFondo")]
        Task<ObtenerOrdenDocumentoAnulacionTraspasoFondoResponse> ObtenerOrdenDocumentoAnulacionTraspasoFondo(Guid idOperacion);

        /// <summary>
        /// Simulation takes its own request type and sends it as the body; nothing ties its result
        /// to the later Iniciar call at this level.
        /// </summary>
        [Post("/SimularCompraFondos")]
        Task<SimularCompraFondoResponse> SimularCompraFondos(SimularCompraFondoRequest request);

        [Post("/IniciarCompraFondo")]
        Task<IniciarCompraFondoResponse> IniciarCompraFondo(IniciarCompraFondoRequest request);

        [Post("/FinalizarCompraFondo")]
        Task<FinalizarCompraFondoResponse> FinalizarCompraFondo(FinalizarOperacionRequest request);

        /// <summary>
        /// Pre-contract retrieval and signing are keyed by the operation Guid, sent outside the
        /// path since the route has no placeholder.
        /// </summary>
        [Post("/ObtenerPrecontratoCompraFondo")]
        Task<ObtenerPrecontratoCompraFondoResponse> ObtenerPrecontratoCompraFondo(Guid idOperacion);

        [Post("/FirmarPrecontratoCompraFondo")]
        Task<FirmarPrecontratoCompraFondoResponse> FirmarPrecontratoCompraFondo(Guid idOperacion);

        [Post("/ObtenerOrdenDocumentoCompraFondo")]
        Task<ObtenerOrdenDocumentoCompraFondoResponse> ObtenerOrdenDocumentoCompraFondo(Guid idOperacion);

        [Post("/SimularVentaFondo")]
        Task<SimularVentaFondoResponse> SimularVentaFondo(SimularVentaFondoRequest request);

        [Post("/IniciarVentaFondo")]
        Task<IniciarVentaFondoResponse> IniciarVentaFondo(IniciarVentaFondoRequest request);

        [Post("/FinalizarVentaFondo")]
        Task<FinalizarVentaFondoResponse> FinalizarVentaFondo(FinalizarOperacionRequest request);

        [Post("/SimularTraspasoFondo")]
        Task<SimularTraspasoFondoResponse> SimularTraspasoFondo(SimularTraspasoFondoRequest request);

        [Post("/IniciarTraspasoFondo")]
        Task<IniciarTraspasoFondoResponse> IniciarTraspasoFondo(IniciarTraspasoFondoRequest request);

        [Post("/FinalizarTraspasoFondo")]
        Task<FinalizarTraspasoFondoResponse> FinalizarTraspasoFondo(FinalizarOperacionRequest request);

        [Post("/ObtenerPrecontratoTraspasoFondo")]
        Task<ObtenerPrecontratoTraspasoFondoResponse> ObtenerPrecontratoTraspasoFondo(Guid idOperacion);

        /// <summary>
        /// Unlike its Guid-based siblings, this signing call takes the operation id as a string, so
        /// callers holding a Guid must convert it first.
        /// </summary>
        [Post("/FirmarPrecontratoTraspasoFondo")]
        Task<FirmarPrecontratoTraspasoFondoResponse> FirmarPrecontratoTraspasoFondo(string idOperacion);


        [Post("/ObtenerOrdenDocumentoTraspasoFondo")]
        Task<ObtenerOrdenDocumentoTraspasoFondoResponse>ObtenerOrdenDocumentoTraspasoFondo(Guid idOperacion);

        /// <summary>
        /// The account value is a plain string with no route placeholder, so it travels as a query
        /// value, not as a JSON body.
        /// </summary>
        [Post("/AportacionesPeriodicas")]
        Task<PlanesSistematicosResponse>AportacionesPeriodicas(string cuentaFondo);

        /// <summary>
        /// The route placeholders are capitalized while the parameters are not, so the binding
        /// depends on how Refit compares the names.
        /// </summary>
        [Get("/ObtenerMovimientosSaldoFondo/{IdCuentaFondo}/{IdFondo}")]
        Task<GetMovimientosFondosResponse> ObtenerMovimientosSaldoFondo(string idCuentaFondo, string idFondo);

        /// <summary>
        /// The account id fills the path placeholder, and the remaining request object becomes the
        /// JSON body of this Post.
        /// </summary>
        [Post("/ObtenerMovimientosPendientesSaldoFondo/{IdCuentaFondo}")]
        Task<GetMovimientosPendientesSaldoFondoResponse> ObtenerMovimientosPendientesSaldoFondo(string idCuentaFondo, GetMovimientosPendientesSaldoFondoRequest request);

        /// <summary>
        /// External transfers start with a generic IniciarOperacionResponse rather than a response
        /// type of their own.
        /// </summary>
        [Post("/IniciarTraspasoExternoFondo")]
        Task<IniciarOperacionResponse> IniciarTraspasoExternoFondo(IniciarTraspasoExternoFondoRequest request); 

        [Post("/FinalizarTraspasoExternoFondo")] 
        Task<FinalizarTraspasoExternoFondoResponse> FinalizarTraspasoExternoFondo(FinalizarOperacionRequest request);

        [Post("/ObtenerJustificanteTraspasoExternoFondo")]
        Task<ObtenerJustificanteTraspasoExternoResponse> ObtenerJustificanteTraspasoExternoFondo(Guid idOperacion); 

        [Post("/ObtenerOrdenDocumentoTraspasoExternoFondo")]
        Task<ObtenerOrdenDocumentoTraspasoExternoFondoResponse> ObtenerOrdenDocumentoTraspasoExternoFondo(Guid idOperacion); 

        [Post("/ObtenerPrecontratoTraspasoExternoFondo")]
        Task<ObtenerPrecontratoTraspasoExternoFondoResponse> ObtenerPrecontratoTraspasoExternoFondo(Guid idOperacion); 

        [Post("/SimularTraspasoExternoFondo")]
        Task<SimularTraspasoExternoFondoResponse> SimularTraspasoExternoFondo(SimularTraspasoExternoFondoRequest request); 

        [Post("/FirmarPrecontratoTraspasoExternoFondo")]
        Task<FirmarPrecontratoTraspasoExternoFondoResponse> FirmarPrecontratoTraspasoExternoFondo(Guid idOperacion); 

        /// <summary>
        /// Like the other external transfer document calls, it is keyed only by the operation Guid
        /// passed outside the route.
        /// </summary>
        [Post("/ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo")]
        Task<ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse> ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo(Guid idOperacion); 

        [Post("/GetDetalleTraspasoExternoFondo")]
        Task<GetDetalleTraspasoExternoFondosResponse> GetDetalleTraspasoExternoFondo(Guid idOperacion); 

        /// <summary>
        /// Cancelling an external transfer also starts with the generic IniciarOperacionResponse
        /// and finishes with the shared FinalizarOperacionRequest.
        /// </summary>
        [Post("/IniciarAnulacionTraspasoExternoFondo")]
        Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExternoFondo(IniciarAnulacionTraspasoExternoFondoRequest request); 

        [Post("/FinalizarAnulacionTraspasoExternoFondo")]
        Task<FinalizarAnulacionTraspasoExternoFondoResponse> FinalizarAnulacionTraspasoExternoFondo(FinalizarOperacionRequest request);

        /// <summary>
        /// The method name omits the Fondo suffix that the route and response type keep; callers
        /// use the method name, the server sees the route.
        /// </summary>
        [Post("/ObtenerJustificanteAnulacionTraspasoExternoFondo")]
        Task<ObtenerJustificanteAnulacionTraspasoExternoFondoResponse> ObtenerJustificanteAnulacionTraspasoExterno(Guid idOperacion);

        [Post("/GetDetalleAnulacionTraspasoExternoFondo")]
        Task<GetDetalleAnulacionTraspasoExternoFondosResponse> GetDetalleAnulacionTraspasoExternoFondo(Guid idOperacion); 
    }
}
