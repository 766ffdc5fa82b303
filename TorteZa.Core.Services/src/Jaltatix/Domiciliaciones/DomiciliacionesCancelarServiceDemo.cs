/*
 * Answers each cancellation call of IDomiciliacionesCancelarService, for one item or several, with
 * a fixed successful response. Each response is built from constants, new Guids and the current
 * clock, and no request value is read. Every method awaits the inherited PreExecute before
 * returning, so whatever PreExecute does runs on each call, and an exception from it replaces the
 * result. The initiate, leave-pending, finalize and detail methods share no state, so they can be
 * called in any order, and an IdOperacion returned by one is never looked up by another.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using System.Threading.Tasks;
using System;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones
{

public class DomiciliacionesCancelarServiceDemo : BaseServiceDemo, IDomiciliacionesCancelarService
{
    #region Overrides
    public async Task<FinalizarOperacionCancelarDomiciliacionResponse> FinalizarOperacionCancelarDomiciliacion(
        FinalizarOperacionRequest request)
    {
        // The response is built before PreExecute is awaited, so its content is fixed at call
        // time. EstadoFirma Firmada, together with a title and a message, reports the signature as
        // complete.
        var response = new FinalizarOperacionCancelarDomiciliacionResponse
        {
            EstadoFirma = EstadoFirma.Firmada,
            Titulo = "Operación Aceptada Correctamente", 
            Mensaje = "La Operación de cancelacion de domiciliacion ha sido realizada satisfactoriamente"
        };
        await PreExecute();
        // Task.FromResult wraps the object that is already built, so awaiting it hands back that
        // same instance without further waiting.
        return await Task.FromResult(response);
    }

    public async Task<GetJustificanteOperacionCancelarDomiciliacionResponse> GetJustificanteCancelarDomiciliacion(
        Guid idOperacion)
    {
        // Here PreExecute runs first, so if it throws, the document bytes are never decoded.
        await PreExecute();
        return new GetJustificanteOperacionCancelarDomiciliacionResponse
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "justificante-cancelar-domiciliaciones"
        };
    }
    public async Task<IniciarOperacionResponse> IniciarOperacionCancelarDomiciliacion(
        IniciarOperacionCancelarDomiciliacionRequest request)
    {
        // IdOperacion is a fresh Guid in string form, so two calls never return the same id. Error
        // false with an empty Mensaje signals success to the caller.
        var response = new IniciarOperacionResponse
        {
            IdOperacion = Guid.NewGuid().ToString(),
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl"
        };
        await PreExecute();
        return await Task.FromResult(response);
    }
    
    public async Task<DejarPendienteOperacionCancelarDomiciliacionResponse> DejarPendienteOperacionCancelarDomiciliacion(
        DejarPendienteOperacionCancelarDomiciliacionRequest request)
    {
        // Rejected false with an empty RejectedMessage reports the leave-pending request as
        // accepted.
        var response = new DejarPendienteOperacionCancelarDomiciliacionResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };
        await PreExecute();
        return await Task.FromResult(response);
    }

    #region Cancelar Detalle
    /// <summary>
    /// AliasAs is Refit metadata on the parameter, and the body never reads idOperacion.
    /// </summary>
    public async Task<GetDetalleOperacionCancelarDomiciliacionResponse> GetDetalleOperacionCancelarDomiciliacion(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // IdOperacion is a new Guid, not the argument. Each date comes from its own DateTime.Now
        // read, so the four may differ by a few ticks. FirmasAceptadas 1 matches the single
        // Firmante, whose Firmado is true.
        var response = new GetDetalleOperacionCancelarDomiciliacionResponse
        {
            IdOperacion = Guid.NewGuid(),
            CuentaCargo = String.Empty,
            Emisora = String.Empty,
            Estado = EstadoOperacionDomiciliaciones.Firmada,
            FechaFirma = DateTime.Now,
            FechaOperacion = DateTime.Now,
            FechaOrden = DateTime.Now,
            FechaUltimoRecibo = DateTime.Now,
            NumeroServicio = "2131aff",
            Ordenante = "ORDENANTE DEMO",
            ReferenciaAbonado = "1232456",
            ReferenciaDomiciliacion = "1313154",
            Titular = "TITULAR DEMO",
            TipoOperacion = TipoOperacionDomiciliacion.Cancelar,
            ReferenciaMandato = "1231465",
            TipoDomiciliacion = TipoDomiciliacion.Pago,
            FirmasAceptadas = 1,
            Firmantes = new List<Firmante>
            {
                new()
                {
                    FechaFirma = DateTime.Now,
                    Firmado = true,
                    IdFirmante = "12345678",
                    Ip = string.Empty
                }
            }
        };
        await PreExecute();
        return await Task.FromResult(response);
    }
    #endregion

    #region Cancelar Multiple
    /// <summary>
    /// This is the same initiation result as the single-item case: a new Guid id for each call,
    /// Error false and an empty Mensaje.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarOperacionCancelarMultiplesDomiciliaciones(IniciarOperacionCancelarMultiplesDomiciliacionesRequest request)
    {
        var response = new IniciarOperacionResponse
        {
            IdOperacion = Guid.NewGuid().ToString(),
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl"
        };
        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<FinalizarOperacionCancelarMultiplesDomiciliacionesResponse> FinalizarOperacionCancelarMultiplesDomiciliaciones(
        FinalizarOperacionRequest request)
    {
        // The cast makes the EstadoFirma assignment bind to the member as declared on
        // BaseFirmaResponse rather than to any member of that name declared on the derived
        // response type.
        var response = new FinalizarOperacionCancelarMultiplesDomiciliacionesResponse();
        ((BaseFirmaResponse)response).EstadoFirma = EstadoFirma.Firmada;
        response.Titulo = "Operación Aceptada Correctamente";
        response.Mensaje = "La Operación de cancelacion domiciliaciones multiple ha sido realizada satisfactoriamente";
        await PreExecute();
        return await Task.FromResult(response);
    }
    
    public async Task<DejarPendienteOperacionCancelarMultiplesDomiciliacionesResponse> DejarPendienteOperacionCancelarMultiplesDomiciliaciones(
        DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest request)
    {
        // As in the single-item case, the leave-pending request is reported as accepted with no
        // rejection message.
        var response = new DejarPendienteOperacionCancelarMultiplesDomiciliacionesResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };
        await PreExecute();
        return await Task.FromResult(response);
    }
    
    public async Task<GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse> GetDetalleOperacionMultiplesDomiciliaciones(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // Each of the two entries gets its own new Guid string and Situacion Firmada, while the
        // overall Estado is EstadoMultifirmaEnum.Firmado. TipoRecibo needs global:: because,
        // inside this namespace, a bare Jaltatix would resolve to TorteZa.Core.Services.Jaltatix
        // instead of the root Jaltatix namespace.
        var response = new GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse
        {
            Domiciliaciones = new List<DomiciliacionModificada>{
                new() {
                    Emisora = "EMISORA DEMO",
                    IdOperacion = Guid.NewGuid().ToString(),
                    Situacion = EstadoOperacionDomiciliaciones.Firmada,
                    Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.TipoRecibo.Ordinario
                },
                new() {
                    Emisora = "EMISORA DEMO2",
                    IdOperacion = Guid.NewGuid().ToString(),
                    Situacion = EstadoOperacionDomiciliaciones.Firmada,
                    Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.TipoRecibo.Ordinario
                }
            },
            Estado = EstadoMultifirmaEnum.Firmado,
            FechaHoraOperacion = DateTime.Now
        };
        await PreExecute();
        return await Task.FromResult(response);
    }
    #endregion
    #endregion
}
}
