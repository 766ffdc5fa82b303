/*
 * Wraps the fund calls of IFondosJaltatixService for the app and turns some of their results into
 * view models. Almost every method follows one pattern: it resolves the service from the MvvmCross
 * container, passes a lambda over the matching service call to
 * ICacheService.GetDataNoCacheJaltatix, and returns the awaited result. Two precontract signings
 * skip the wrapper: purchase and internal transfer. Purchases, sales and transfers each have
 * Simular, Iniciar and Finalizar calls, and the class does not enforce any order between them.
 * Cancellation results are reshaped into shared types, and the mapping methods return empty
 * results rather than null when their input is null or empty.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Fund-investment facade over IFondosJaltatixService. Each back-end call goes through
/// GetDataNoCacheJaltatix, so every call reaches the back end and no result is reused. Mapping
/// methods turn contract responses into view models.
/// </summary>
public class FondosManager : IFondosManager
{
    /// <summary>
    /// This is the only instance state. It is set once in the constructor and used by every wrapped
    /// call. The constructor does not check it, so a null value shows up only as a
    /// NullReferenceException on the first wrapped call.
    /// </summary>
    private readonly ICacheService _cacheService;

    /// <summary>
    /// Only the cache service is injected. IFondosJaltatixService is looked up in the container on
    /// each call, so the two dependencies come from different places and have different lifetimes.
    /// </summary>
    public FondosManager(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>
    /// The request is handed on unchanged and nothing is checked or filled in at this layer.
    /// </summary>
    public async Task<GetOrdenesFondosResponse> ObtenerOrdenes(GetOrdenesFondosRequest request)
    {
        // The service is resolved from the MvvmCross container on every call rather than injected.
        // The container must have IFondosJaltatixService registered before any manager method runs.
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The lambda defers the service call, so GetDataNoCacheJaltatix decides when to invoke it.
        // The request is captured by reference, so any change made to it before the lambda runs is
        // what the service sees.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerOrdenes(request));
        return response;
    }

    public async Task<GetFondosResponse> ObtenerFondos(GetFondosRequest request)
    {
        // The service is resolved again on each call. A container registration replaced at runtime
        // therefore takes effect on the next call of any method in this class.
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerFondos(request));
        return response;
    }

    public async Task<FondoDetalle> ObtenerFondo(string isin)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // GetFondoByIsin is keyed only by the ISIN string. If the wrapper yields a null response,
        // reading Fondo on the return line throws NullReferenceException instead of returning
        // null.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetFondoByIsin(isin));
        // Only the Fondo part of the response is returned to the caller.
        return response.Fondo;
    }
    /// <summary>
    /// The account id and ISIN list are packed into one request object before the call, so the
    /// lambda captures a single value. A null or empty list is forwarded as it is.
    /// </summary>
    public async Task<DatosCalculadosInformacionGraficaFondosTalvotixResponse> ObtenerDatosGraficosCuentaFondos(string idCuentaFondo, List<string> isinFondos)
    {
        // The request is built from the separate arguments. Isins is the caller's list itself, not
        // a copy.
        var request = new DatosCalculadosInformacionGraficaFondosTalvotixRequest()
        {
            IdCuentaFondo = idCuentaFondo,
            Isins = isinFondos
        };
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The reply goes back untouched; this method does no charting calculation of its own.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetDatosCalculadosInformacionGraficaFondosTalvotix(request));
        return response;
    }

    /// <summary>
    /// Not async: the wrapper's task is returned directly, so any exception surfaces when the
    /// caller awaits it.
    /// </summary>
    public Task<GetInformacionFondoResponse> ObtenerInformacionFondo(string idCuentaFondo, string isin)
    {
        // The method is not async, so a failed container lookup throws straight from this method
        // before any task exists. Only failures inside the wrapper's task are deferred to the
        // await.
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        var response = _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetInformacionFondo(idCuentaFondo, isin));
        return response;
    }

    public async Task<GetFamiliasResponse> ObtenerFamilias(GetFamiliasRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Family data passes through untouched, with no filtering or mapping at this layer.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerFamilias(request));
        return response;
    }

    public async Task<GetJustificanteResponse> ObtenerJustificante(GetJustificanteRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The receipt request is forwarded whole, and the response comes back exactly as the
        // service returns it.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerJustificante(request));
        return response;
    }

    public async Task<GetSumatoriosCuentaFondoResponse> ObtenerSumatoriosCuentaFondo(string idCuentaFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This gives the totals for the whole account, while ObtenerSumatoriosFondo also takes
        // nombreFondo to narrow the totals to one fund in that account.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerSumatoriosCuentaFondo(idCuentaFondo));
        return response;
    }

    public async Task<GetSumatoriosFondoResponse> ObtenerSumatoriosFondo(string idCuentaFondo, string nombreFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The fund is named to the service by the nombreFondo string, not by an ISIN or id, so the
        // caller must pass the name in the form the service expects.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerSumatoriosFondo(idCuentaFondo, nombreFondo));
        return response;
    }

    public async Task<GetPosicionesCuentaFondoResponse> ObtenerPosicionesCuentaFondo(string idCuentaFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Positions are asked for by account id alone and returned without reshaping.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerPosicionesCuentaFondo(idCuentaFondo));
        return response;
    }

    public async Task<GetDocumentosFondosResponse> ObtenerDocumentosCuentaFondo(string idFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // idFondo is forwarded unchanged to ObtenerDocumentosCuentaFondo; nothing here checks what
        // kind of id it is.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDocumentosCuentaFondo(idFondo));
        return response;
    }

    public async Task<GetCambiosPendientesFondosPlanSistematicoResponse> ObtenerCambiosPendientesAportacionPeriodica(string cuenta,string fondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Both strings are forwarded in the same order they arrive, cuenta first and then fondo.
        // Swapping the arguments at a call site would not be caught, because both are strings.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerCambiosPendientesAportacionPeriodica(cuenta, fondo));
        return response;
    }
    public async Task<GetPosicionCuentaPlanesSistematicosResponse> ObtenerPosicionCuentaPlanesSistematicos(string cuentaFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Here the account is passed as cuentaFondo. AportacionesPeriodicas also takes a fund
        // account string, but it calls a different service method.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerPosicionCuentaPlanesSistematicos(cuentaFondo));
        return response;
    }
    /// <summary>
    /// With importe left at 0, the recommendation is requested without an amount.
    /// </summary>
    public async Task<GetFondoRecomendadoResponse> GetFondoRecomendado(string claveValor, decimal importe = 0)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // importe is forwarded as a real decimal value. When the caller omits it, the service
        // receives 0 rather than a missing argument, so only the service can tell the default from
        // a real zero amount.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetFondoRecomendado(claveValor, importe));
        return response;
    }

    public async Task<GetFondosSubclasesResponse> GetFondosSubclases(string claveValor)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Subclasses are looked up by claveValor alone; no amount is involved, unlike
        // GetFondoRecomendado.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetFondosSubclases(claveValor));
        return response;
    }

    public async Task<GetFondosExternosResponse> GetFondosExternos(GetFondosExternosRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The request for external funds passes through unchanged.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetFondosExternos(request));
        return response;
    }

    public async Task<GetDetalleCuentaFondoResponse> ObtenerDetalleCuentaFondo(string idCuentaFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The account detail is fetched by account id and returned as the raw contract type.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleCuentaFondo(idCuentaFondo));
        return response;
    }

    public async Task<GetDetalleCompraFondosResponse> ObtenerDetalleCompraFondos(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This fetches the raw purchase detail that the first
        // MappingOrdenFondosDetalleItemViewModel overload turns into a view model.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleCompraFondos(idOperacion));
        return response;
    }

    /// <summary>
    /// Maps a purchase detail. Retencion and the refund or transfer type fields are left at their
    /// defaults.
    /// </summary>
    public OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleItemViewModel(GetDetalleCompraFondosResponse response)
    {
        // A null response gives an empty view model instead of null, so callers never get null
        // back.
        var item = new OrdenFondosDetalleItemViewModel();

        if (response != null)
        {
            // This replaces the empty view model created above. The three detail overloads share
            // this target type, so each field an overload does not set keeps the view model's
            // default.
            item = new OrdenFondosDetalleItemViewModel()
            {
                CodigoIsin = response.CodigoIsin,
                Comision = response.Comision,
                CuentaOrigen = response.CuentaOrigen,
                DatosFirma = response.DatosFirma,
                Estado = response.Estado,
                FechaCreacion = response.FechaCreacion,
                FechaOperacion = response.FechaOperacion,
                FechaOperacionGestora = response.FechaOperacionGestora,
                IdFondo = response.IdFondo,
                IdOperacion = response.IdOperacion,
                Importe = response.Importe,
                NombreFondo = response.NombreFondo,
                NumeroParticipaciones = response.NumeroParticipaciones,
                Operacion = response.Operacion,
                Ordenante = response.Ordenante,
                SimboloMoneda = response.SimboloMoneda
            };
        }

        // Either the placeholder or the filled item is returned, never null.
        return item;
    }

    public async Task<GetDetalleVentaFondosResponse> ObtenerDetalleVentaFondo(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This fetches the raw sale detail that the sale overload of the mapping turns into a view
        // model.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleVentaFondo(idOperacion));
        return response;
    }

    /// <summary>
    /// Maps a sale detail. Besides the common fields, it fills Retencion and TipoReembolso, taken
    /// from Tipo.
    /// </summary>
    public OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleItemViewModel(GetDetalleVentaFondosResponse response)
    {
        // This is the same empty fallback as the purchase overload, so a null sale detail also
        // yields a blank view model.
        var item = new OrdenFondosDetalleItemViewModel();
        if (response != null)
        {
            // TipoReembolso takes response.Tipo, while the transfer overload puts its Tipo into
            // TipoTraspaso. The same source field name therefore lands in different view-model
            // fields depending on the operation.
            item = new OrdenFondosDetalleItemViewModel()
            {
                CodigoIsin = response.CodigoIsin,
                Comision = response.Comision,
                CuentaOrigen = response.CuentaOrigen,
                DatosFirma = response.DatosFirma,
                Estado = response.Estado,
                FechaCreacion = response.FechaCreacion,
                FechaOperacion = response.FechaOperacion,
                FechaOperacionGestora = response.FechaOperacionGestora,
                IdFondo = response.IdFondo,
                IdOperacion = response.IdOperacion,
                Importe = response.Importe,
                NombreFondo = response.NombreFondo,
                NumeroParticipaciones = response.NumeroParticipaciones,
                Operacion = response.Operacion,
                Ordenante = response.Ordenante,
                SimboloMoneda = response.SimboloMoneda,
                Retencion = response.Retencion,
                TipoReembolso = response.Tipo
            };
        }
        return item;
    }

    public async Task<GetDetalleTraspasoFondosResponse> ObtenerDetalleTraspasoFondo(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This fetches the raw internal-transfer detail that the transfer overload of the mapping
        // accepts.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleTraspasoFondo(idOperacion));
        return response;
    }

    /// <summary>
    /// Maps an internal transfer. Only the origin-fund fields (ISIN, commission, fund id, name,
    /// participations, manager date) go into the shared view model, so destination data is not
    /// carried over.
    /// </summary>
    public OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleItemViewModel(GetDetalleTraspasoFondosResponse response)
    {
        var item = new OrdenFondosDetalleItemViewModel();
        if (response != null)
        {
            // Retencion and TipoReembolso are not set in this overload. A view showing a transfer
            // through this model sees their defaults.
            item = new OrdenFondosDetalleItemViewModel()
            {
                CodigoIsin = response.CodigoIsinOrigen,
                Comision = response.ComisionOrigen,
                CuentaOrigen = response.CuentaOrigen,
                DatosFirma = response.DatosFirma,
                Estado = response.Estado,
                FechaCreacion = response.FechaCreacion,
                FechaOperacion = response.FechaOperacion,
                FechaOperacionGestora = response.FechaOperacionGestoraOrigen,
                IdFondo = response.IdFondoOrigen,
                IdOperacion = response.IdOperacion,
                Importe = response.Importe,
                NombreFondo = response.NombreFondoOrigen,
                NumeroParticipaciones = response.NumeroParticipacionesOrigen,
                Operacion = response.Operacion,
                Ordenante = response.Ordenante,
                SimboloMoneda = response.SimboloMoneda,
                TipoTraspaso = response.Tipo
            };
        }
        return item;
    }
    public async Task<GetDetalleAnulacionCompraFondosResponse> ObtenerDetalleAnulacionCompraFondos(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The detail of a cancelled purchase is fetched by the operation id as a string, the same
        // as the other detail lookups.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleAnulacionCompraFondos(idOperacion));
        return response;
    }

    /// <summary>
    /// Maps an external transfer. Commission, status, manager date and participations are not set
    /// and keep their defaults. FechaOperacion is filled from FechaEjecucion.
    /// </summary>
    public OrdenFondosDetalleItemViewModel MappingOrdenFondosDetalleExternoItemViewModel(GetDetalleTraspasoExternoFondosResponse response)
    {
        var item = new OrdenFondosDetalleItemViewModel();
        if (response != null)
        {
            // Unlike the internal transfer, the type goes into its own field, TipoTraspasoExterno,
            // rather than TipoTraspaso. The two kinds of transfer never fill the same type field.
            item = new OrdenFondosDetalleItemViewModel()
            {
                CodigoIsin = response.CodigoIsinOrigen,
                CuentaOrigen = response.CuentaOrigen,
                DatosFirma = response.DatosFirma,
                FechaCreacion = response.FechaCreacion,
                FechaOperacion = response.FechaEjecucion,
                IdFondo = response.IdFondoOrigen,
                IdOperacion = response.IdOperacion,
                Importe = response.Importe,
                NombreFondo = response.NombreFondoOrigen,
                Operacion = response.Operacion,
                Ordenante = response.Ordenante,
                SimboloMoneda = response.SimboloMoneda,
                TipoTraspasoExterno = response.Tipo
            };
        }
        return item;
    }

    public async Task<GetDetalleAnulacionVentaFondosResponse> ObtenerDetalleAnulacionVentaFondos(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This fetches the detail of a cancelled sale, returned as the raw contract type with no
        // mapping.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleAnulacionVentaFondos(idOperacion));
        return response;
    }

    public async Task<GetDetalleAnulacionTraspasoFondosResponse> ObtenerDetalleAnulacionTraspaso(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This fetches the detail of a cancelled internal transfer. Unlike the external-transfer
        // cancellation detail further down, it takes a string id rather than a Guid.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetalleAnulacionTraspaso(idOperacion));
        return response;
    }

    public async Task<GetDetallePlanSistematicoFondoResponse> ObtenerDetallePlanSistemicoFondo(string idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The request passes through unchanged, and the result goes back as the service returns
        // it.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerDetallePlanSistemicoFondo(idOperacion));
        return response;
    }

    public async Task<IniciarOperacionResponse> IniciarAnulacionCompraFondo(IniciarAnulacionCompraFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();

        // If the wrapper yields null, building the result below throws NullReferenceException.
        // Otherwise Error, Mensaje and UrlFirma are copied unchanged, so a failed start still
        // reaches the caller as an ordinary result with its Error field set.
        var resp = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarAnulacionCompraFondo(request));
        // The cancellation's own id, IdOperacionAnulacion, is exposed as IdOperacion. Later steps,
        // such as finalizing the cancellation, work with the cancellation id, not the id of the
        // original purchase.
        return new IniciarOperacionResponse
        {
            Error = resp.Error,
            IdOperacion = resp.IdOperacionAnulacion,
            Mensaje = resp.Mensaje,
            UrlFirma = resp.UrlFirma
        };
    }

    /// <summary>
    /// Common result for finalizing any purchase, sale or transfer cancellation. It keeps only the
    /// signature state and the texts to show.
    /// </summary>
    public class FinalizarAnulacionFondoResponse
    {
        /// <summary>
        /// The class is nested inside FondosManager, so code outside this class refers to it as
        /// FondosManager.FinalizarAnulacionFondoResponse.
        /// </summary>
        public EstadoFirmaSPA EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }

    /// <summary>
    /// Finalizes a purchase cancellation. This presumably runs after the signing step that started
    /// with IniciarAnulacionCompraFondo.
    /// </summary>
    public async Task<FinalizarAnulacionFondoResponse> FinalizarAnulacionCompraFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The service result is reshaped into the nested type above, which the sale and transfer
        // cancellation finalizers also return. Callers can therefore handle all three cancellation
        // finishes the same way.
        var resp = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarAnulacionCompraFondo(request));
        // Copies only the signature state, message and title from the service result, and drops
        // any other fields.
        return new FinalizarAnulacionFondoResponse
        {
            EstadoFirma = resp.EstadoFirma,
            Mensaje = resp.Mensaje,
            Titulo = resp.Titulo
        };
    }

    public async Task<ObtenerOrdenDocumentoCompraFondoResponse> ObtenerOrdenDocumentoCompraFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The operation id is a Guid here, while the detail lookups take the id as a string, so
        // callers may need to convert between the two forms.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerOrdenDocumentoCompraFondo(idOperacion));
        return response;
    }

    public async Task<IniciarOperacionResponse> IniciarAnulacionVentaFondo(IniciarAnulacionVentaFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // A null result from the wrapper makes the copy below throw, the same as the purchase
        // cancellation start.
        var resp = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarAnulacionVentaFondo(request));
        // Same reshaping as the purchase cancellation: IdOperacion carries the cancellation id.
        return new IniciarOperacionResponse
        {
            Error = resp.Error,
            IdOperacion = resp.IdOperacionAnulacion,
            Mensaje = resp.Mensaje,
            UrlFirma = resp.UrlFirma
        };
    }

    public async Task<FinalizarAnulacionFondoResponse> FinalizarAnulacionVentaFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This copies the same three fields as the purchase cancellation finish, so any other data
        // in the sale's finish result never reaches the caller.
        var resp = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarAnulacionVentaFondo(request));
        return new FinalizarAnulacionFondoResponse
        {
            EstadoFirma = resp.EstadoFirma,
            Mensaje = resp.Mensaje,
            Titulo = resp.Titulo
        };
    }
    public async Task<IniciarOperacionResponse> IniciarAnulacionTraspasoFondo(IniciarAnulacionTraspasoFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The transfer cancellation start goes through the same wrapper-then-reshape sequence as
        // the purchase and sale starts.
        var resp = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarAnulacionTraspasoFondo(request));
        // Same reshaping as the purchase cancellation: IdOperacion carries the cancellation id.
        return new IniciarOperacionResponse
        {
            Error = resp.Error,
            IdOperacion = resp.IdOperacionAnulacion,
            Mensaje = resp.Mensaje,
            UrlFirma = resp.UrlFirma
        };
    }
    public async Task<FinalizarAnulacionFondoResponse> FinalizarAnulacionTraspasoFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This builds the same nested result type as the other cancellation finishes, so a caller
        // cannot tell from the type alone which operation was cancelled.
        var resp = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarAnulacionTraspasoFondo(request));
        return new FinalizarAnulacionFondoResponse
        {
            EstadoFirma = resp.EstadoFirma,
            Mensaje = resp.Mensaje,
            Titulo = resp.Titulo
        };
    }


    public async Task<SimularCompraFondoResponse> SimularCompraFondos(SimularCompraFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The simulation result is returned as the service gives it. Nothing in this class stores
        // it for the later Iniciar or Finalizar calls.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.SimularCompraFondos(request));
        return response;
    }

    public async Task<IniciarCompraFondoResponse> IniciarCompraFondo(IniciarCompraFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The start response is returned as the service gives it, not reshaped into
        // IniciarOperacionResponse like the cancellation starts.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarCompraFondo(request));
        return response;
    }

    public async Task<FinalizarCompraFondoResponse> FinalizarCompraFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The finish request is the shared FinalizarOperacionRequest type, also used by every
        // other Finalizar method here.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarCompraFondo(request));
        return response;
    }

    public async Task<ObtenerPrecontratoCompraFondoResponse> ObtenerPrecontratoCompraFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The precontract for a purchase is fetched by a Guid operation id.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerPrecontratoCompraFondo(idOperacion));
        return response;
    }

    /// <summary>
    /// Any exception from resolving or calling the service reaches the caller directly, and the
    /// result is the service's own response object.
    /// </summary>
    public async Task<FirmarPrecontratoCompraFondoResponse> FirmarPrecontratoCompraFondo(Guid idOperacion)
    {
        // Calls the service directly, not through GetDataNoCacheJaltatix, so whatever that wrapper
        // adds to other calls does not apply here.
        return await Mvx.IoCProvider.Resolve<IFondosJaltatixService>().FirmarPrecontratoCompraFondo(idOperacion);
    }

    public async Task<SimularVentaFondoResponse> SimularVentaFondo(SimularVentaFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The sale simulation passes through the wrapper unchanged.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.SimularVentaFondo(request));
        return response;
    }

    public async Task<IniciarVentaFondoResponse> IniciarVentaFondo(IniciarVentaFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The sale start response keeps its own contract type rather than the shared
        // IniciarOperacionResponse.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarVentaFondo(request));
        return response;
    }

    public async Task<FinalizarVentaFondoResponse> FinalizarVentaFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The sale finish takes the shared FinalizarOperacionRequest and returns the service's own
        // result type.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarVentaFondo(request));
        return response;
    }

    public async Task<SimularTraspasoFondoResponse> SimularTraspasoFondo(SimularTraspasoFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The internal transfer simulation passes through unchanged.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.SimularTraspasoFondo(request));
        return response;
    }

    public async Task<IniciarTraspasoFondoResponse> IniciarTraspasoFondo(IniciarTraspasoFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The transfer start returns its own contract type, which has no IdOperacionAnulacion
        // remapping.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarTraspasoFondo(request));
        return response;
    }

    public async Task<FinalizarTraspasoFondoResponse> FinalizarTraspasoFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The transfer finish is forwarded as is through the wrapper.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarTraspasoFondo(request));
        return response;
    }

    public async Task<ObtenerPrecontratoTraspasoFondoResponse> ObtenerPrecontratoTraspasoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The transfer precontract takes a Guid, although its signing method below takes the
        // operation id as a string.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerPrecontratoTraspasoFondo(idOperacion));
        return response;
    }

    public async Task<FirmarPrecontratoTraspasoFondoResponse> FirmarPrecontratoTraspasoFondo( string idOperacion)
    {
        // Calls the service directly without the GetDataNoCacheJaltatix wrapper, the same as the
        // purchase pre-contract signing. Unlike the other precontract calls, the operation id here
        // is a string.
        return await Mvx.IoCProvider.Resolve<IFondosJaltatixService>().FirmarPrecontratoTraspasoFondo(idOperacion);
    }

    public async Task<ObtenerOrdenDocumentoTraspasoFondoResponse> ObtenerOrdenDocumentoTraspasoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The transfer order document is fetched by a Guid operation id.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerOrdenDocumentoTraspasoFondo(idOperacion));
        return response;
    }

    /// <summary>
    /// The service already returns the shared IniciarOperacionResponse shape, so no remapping is
    /// needed here, unlike the internal cancellations.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarTraspasoExternoFondo(IniciarTraspasoExternoFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Because the result is already the shared IniciarOperacionResponse, callers can use the
        // same start-result handling as for the cancellations.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarTraspasoExternoFondo(request));
        return response;
    }

    public async Task<FinalizarTraspasoExternoFondoResponse> FinalizarTraspasoExternoFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The external transfer finish is forwarded through the wrapper with the shared request
        // type.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarTraspasoExternoFondo(request));
        return response;
    }

    public async Task<ObtenerJustificanteTraspasoExternoResponse> ObtenerJustificanteTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The receipt is fetched by a Guid operation id and returned unchanged.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerJustificanteTraspasoExternoFondo(idOperacion));
        return response;
    }

    public async Task<ObtenerOrdenDocumentoTraspasoExternoFondoResponse> ObtenerOrdenDocumentoTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The order document for an external transfer passes through the wrapper like the
        // internal-transfer document.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerOrdenDocumentoTraspasoExternoFondo(idOperacion));
        return response;
    }

    public async Task<ObtenerPrecontratoTraspasoExternoFondoResponse> ObtenerPrecontratoTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The precontract for an external transfer is fetched by a Guid, with no reshaping.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerPrecontratoTraspasoExternoFondo(idOperacion));
        return response;
    }

    public async Task<SimularTraspasoExternoFondoResponse> SimularTraspasoExternoFondo(SimularTraspasoExternoFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The external transfer simulation is forwarded as is.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.SimularTraspasoExternoFondo(request));
        return response;
    }

    public async Task<FirmarPrecontratoTraspasoExternoFondoResponse> FirmarPrecontratoTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // Unlike the purchase and internal-transfer precontract signings, this external-transfer
        // signing does go through GetDataNoCacheJaltatix.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FirmarPrecontratoTraspasoExternoFondo(idOperacion));
        return response;
    }

    public async Task<ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse> ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This takes the same Guid operation id as the other external-transfer document calls.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo(idOperacion));
        return response;
    }

    public async Task<GetDetalleTraspasoExternoFondosResponse> GetDetalleTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The response type is the one that MappingOrdenFondosDetalleExternoItemViewModel accepts,
        // so its result can be mapped directly.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetDetalleTraspasoExternoFondo(idOperacion));
        return response;
    }

    public async Task<PlanesSistematicosResponse> AportacionesPeriodicas(string cuentaFondo)
    {

        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The account string is forwarded unchanged to AportacionesPeriodicas.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.AportacionesPeriodicas(cuentaFondo));
        return response;
    }
    public async Task<GetMovimientosFondosResponse> ObtenerMovimientosSaldoFondo(string idCuentaFondo)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The result is the raw movements response. Turning its items into display groups is left
        // to MappingMovimientosFondosItemViewModel.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerMovimientosSaldoFondo(idCuentaFondo));
        return response;
    }

    public async Task<GetMovimientosPendientesSaldoFondoResponse> ObtenerMovimientosPendientesSaldoFondo(string idCuentaFondo, string idFondo, string nombreProducto)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The fund id and name go in the request body, while the account id is passed separately
        // to the service.
        var request = new GetMovimientosPendientesSaldoFondoRequest() { IdFondo = idFondo, NombreFondo = nombreProducto };
        // The request object is created before the lambda, so the lambda captures one ready-made
        // request along with the account id.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerMovimientosPendientesSaldoFondo(idCuentaFondo, request));
        return response;
    }

    /// <summary>
    /// Returned as is, because the service already uses IniciarOperacionResponse.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExternoFondo(IniciarAnulacionTraspasoExternoFondoRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The result is the shared IniciarOperacionResponse straight from the service, with no
        // field copying, unlike the internal cancellation starts.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.IniciarAnulacionTraspasoExternoFondo(request));
        return response;
    }

    public async Task<FinalizarAnulacionTraspasoExternoFondoResponse> FinalizarAnulacionTraspasoExternoFondo(FinalizarOperacionRequest request)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This finish keeps its own contract type, while the internal cancellation finishes return
        // the nested FinalizarAnulacionFondoResponse.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.FinalizarAnulacionTraspasoExternoFondo(request));
        return response;
    }

    public async Task<ObtenerJustificanteAnulacionTraspasoExternoFondoResponse> ObtenerJustificanteAnulacionTraspasoExterno(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // The cancellation receipt is fetched by a Guid operation id.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.ObtenerJustificanteAnulacionTraspasoExterno(idOperacion));
        return response;
    }

    public async Task<GetDetalleAnulacionTraspasoExternoFondosResponse> GetDetalleAnulacionTraspasoExternoFondo(Guid idOperacion)
    {
        var fondosService = Mvx.IoCProvider.Resolve<IFondosJaltatixService>();
        // This takes a Guid, while the internal cancellation detail lookups take a string id.
        var response = await _cacheService.GetDataNoCacheJaltatix(() => fondosService.GetDetalleAnulacionTraspasoExternoFondo(idOperacion));
        return response;
    }

    /// <summary>
    /// Maps pending operations one to one, keeping the input order. The amount is converted to
    /// double for AmountViewModel, together with the operation's own currency symbol.
    /// </summary>
    public List<OperacionesFondosItemViewModel> MappingOperacionesFondosItemViewModel(IEnumerable<OperacionesPendientesDto> operaciones)
    {
        // The list is created before the checks, so the early paths still return an empty list.
        var items = new List<OperacionesFondosItemViewModel>();

        // A null or empty input yields an empty list, never null.
        if (operaciones != null && operaciones.Any())
        {
            // Any() and this loop each enumerate the input, so a lazily built sequence is
            // evaluated twice.
            foreach (var op in operaciones)
            {
                // No format provider is passed, so FechaOperacionStr uses the thread's current
                // culture. The slash in the format becomes that culture's date separator, with a
                // two-digit day and month and a four-digit year.
                var item = new OperacionesFondosItemViewModel()
                {
                    Cuenta = op.Cuenta,
                    FechaOperacion = op.FechaOperacion,
                    FechaOperacionStr = op.FechaOperacion.ToString("dd/MM/yyyy"),
                    FechaOrden = op.FechaOrden,
                    IdFondo = op.IdFondo,
                    IdMovimiento = op.IdMovimiento,
                    Importe = new AmountViewModel(Convert.ToDouble(op.Importe), op.SimboloMoneda),
                    ImporteValoradoParticipacionesSolicitudTraspaso = op.ImporteValoradoParticipacionesSolicitudTraspaso,
                    Isin = op.Isin,
                    IsinDestino = op.IsinDestino,
                    NombreAbreviado = op.NombreAbreviado,
                    NombreFondo = op.NombreFondo,
                    NombreFondoDestino = op.NombreFondoDestino,
                    NombreFondoDestinoOrigenEnTraspasoAbreviado = op.NombreFondoDestinoOrigenEnTraspasoAbreviado,
                    Operacion = op.Operacion,
                    ParticipacionesSolicitudTraspaso = op.ParticipacionesSolicitudTraspaso,
                    SimboloMoneda = op.SimboloMoneda,
                };
                items.Add(item);
            }
        }
        // The result holds exactly one item per input element, in input order.
        return items;
    }

    /// <summary>
    /// Builds the grouped movement list for display. Each DTO becomes one item, and items are
    /// bucketed by operation month.
    /// </summary>
    public ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> MappingMovimientosFondosItemViewModel(IEnumerable<MovimientoSaldoFondosDto> movimientos)
    {
        // This is created empty up front, so the null and empty paths still return a usable
        // collection.
        var groups = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>();
        // This is a flat staging list that is filled first and grouped afterwards.
        var items = new List<MovimientosFondosItemViewModel>();

        // A null or empty input returns an empty collection, never null, so bindings can use the
        // result directly.
        if (movimientos != null && movimientos.Any())
        {
            foreach (var mov in movimientos)
            {
                // Importe always carries a fixed euro symbol, unlike pending operations, which use
                // each item's SimboloMoneda. NumeroParticipaciones is rounded to six decimal
                // places, so a value such as 0.1234567 becomes 0.123457. FechaOperacionStr uses
                // the thread culture, while the grouping key below uses the app culture.
                var item = new MovimientosFondosItemViewModel()
                {
                    CodigoValor = mov.CodigoValor,
                    Comision = mov.Comision,
                    Cuenta = mov.Cuenta,
                    FechaAdquisicion = mov.FechaAdquisicion,
                    FechaOperacion = mov.FechaOperacion,
                    FechaOperacionStr = mov.FechaOperacion.ToString("dd/MM/yyyy"),
                    FechaValor = mov.FechaValor,
                    FechaValorLiquidativo = mov.FechaValorLiquidativo,
                    Importe = new AmountViewModel(Convert.ToDouble(mov.Importe), "€"),
                    ImporteAdquisicion = mov.ImporteAdquisicion,
                    ImporteParticipacion = mov.ImporteParticipacion,
                    ISIN = mov.ISIN,
                    MaximoReembolso = mov.MaximoReembolso,
                    NombreFondo = mov.NombreFondo,
                    NumeroParticipaciones = Math.Round(mov.NumeroParticipaciones, 6),
                    Retencion = mov.Retencion,
                    Saldo = mov.Saldo,
                    SaldoParticipaciones = mov.SaldoParticipaciones,
                    TipoOperacion = mov.TipoOperacion,
                    ValorLiquidativo = mov.ValorLiquidativo
                };
                items.Add(item);
            }

            // The localization service is resolved only when there are movements, so an empty
            // input never touches it.
            var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            // The culture name comes from ILocalizationService. An unknown culture name makes the
            // CultureInfo constructor throw.
            IFormatProvider culture = new System.Globalization.CultureInfo(localizationService.GetCurrentCulture());

            // Movements are grouped by month and year of FechaOperacion, using the current app
            // culture rather than the thread culture. The key is the abbreviated month name plus
            // the year, upper-cased with periods removed. So a culture that writes the month as
            // "abc. 2020" gives the key "ABC 2020". Movements from the same month always land in
            // one group. GroupBy keeps the order in which each key first appears in the input, so
            // group order follows the input order and is not sorted here.
            var groupByDate = items != null ? items.GroupBy(m => m.FechaOperacion.ToString("MMM yyyy", culture).ToUpper().Replace(".", "")) : null;

            // For example, movements dated in March, April and March, in that order, give two
            // groups: March holding items one and three, then April. The result is a new
            // ObservableCollection, so bindings to an earlier result do not see these groups.
            if (groupByDate != null && groupByDate.Any())
            {
                // One ItemGroup is built per month key, and its items stay in input order. The
                // first constructor argument is passed as a constant 0.
                groups = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>(groupByDate != null ? groupByDate.Select(m => new ItemGroup<MovimientosFondosItemViewModel>(0, m.Key, m.AsEnumerable())) : null);
            }
        }
        // Either the empty collection from the top or the grouped one is returned, never null.
        return groups;
    }
}
