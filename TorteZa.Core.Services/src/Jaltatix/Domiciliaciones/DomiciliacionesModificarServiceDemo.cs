/*
 * Answers the direct-debit modification contract with canned responses, both for one debit and for
 * several at once. Each method builds its response from literals, fresh Guids and the current
 * clock, awaits the inherited PreExecute, and returns the result. None of them reads its request
 * or id argument. No state is kept between calls, so an operation id handed out by an Iniciar
 * method is never seen again by the matching detail, pending or finish call, and the methods can
 * be called in any order.
 */
namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Refit;
using Responses = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using RecibosPagados = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;

/// <summary>
/// Implements IDomiciliacionesModificarService, so it can be used wherever that interface is
/// expected; PreExecute comes from BaseServiceDemo.
/// </summary>
public class DomiciliacionesModificarServiceDemo : BaseServiceDemo, IDomiciliacionesModificarService
{
    /// <summary>
    /// The request is ignored and the signature is always reported as Firmado, so a caller always
    /// takes its success path.
    /// </summary>
    public async Task<FinalizarOperacionModificarDomiciliacionResponse> FinalizarOperacionModificarDomiciliacion(FinalizarOperacionRequest request)
    {
        // The response exists before PreExecute runs; if PreExecute throws, the object is simply
        // dropped.
        var response = new FinalizarOperacionModificarDomiciliacionResponse
        {
            EstadoFirma = EstadoFirma.Firmado,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de modificacion domiciliacion ha sido realizada satisfactoriamente"
        };

        await PreExecute();
        // Awaiting Task.FromResult completes at once and yields response unchanged, the same as
        // returning it directly.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// idOperacion is not read, so any Guid, Guid.Empty included, gets the same document.
    /// </summary>
    public async Task<GetJustificanteOperacionModificarDomiciliacionResponse> GetJustificanteModificarDomiciliacion(Guid idOperacion)
    {
        await PreExecute();
        // Decoding runs after PreExecute and on every call, so each caller gets a new byte array;
        // if DemoConstants.FicheroDemoBase64 is not valid Base64, Convert.FromBase64String throws
        // FormatException here.
        return new GetJustificanteOperacionModificarDomiciliacionResponse
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "Justificante-Modificar-Domiciliacion"
        };
    }

    /// <summary>
    /// Each call returns a new Guid as IdOperacion in its default hyphenated string form, with
    /// Error false and an empty Mensaje.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarOperacionModificarDomiciliacion(IniciarOperacionModificarDomiciliacionRequest request)
    {
        var response = new IniciarOperacionResponse
        {
            IdOperacion = Guid.NewGuid().ToString(),
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl",
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Rejected is always false with an empty RejectedMessage, whatever the request holds.
    /// </summary>
    public async Task<DejarPendienteOperacionModificarDomiciliacionResponse> DejarPendienteModificarDomiciliaciones(
        DejarPendienteOperacionModificarDomiciliacionRequest request)
    {
        var response = new DejarPendienteOperacionModificarDomiciliacionResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// The returned IdOperacion is a new Guid rather than the argument, so it changes on every
    /// call.
    /// </summary>
    public async Task<Responses.GetDetalleOperacionModificarDomiciliacionResponse> GetDetalleOperacion(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // Each date reads DateTime.Now on its own in local time, so the dates can differ by a few
        // ticks. FirmasAceptadas is 1, which matches the single Firmante marked as signed.
        var response = new Responses.GetDetalleOperacionModificarDomiciliacionResponse
        {
            IdOperacion = Guid.NewGuid(),
            TipoDomiciliacion = TipoDomiciliacion.Emisiva,
            TitularDomiciliacion = "TITULAR DEMO",
            CuentaCargoAnterior = "12312316546541651632",
            CuentaCargoNueva = "12312316546541651612",
            Emisora = "EMISORA DEMO",
            Estado = EstadoOperacionDomiciliaciones.EnModificacion,
            FechaFirma = DateTime.Now,
            FechaOperacion = DateTime.Now,
            FechaOrden = DateTime.Now,
            FechaUltimoRecibo = DateTime.Now,
            NumeroServicio = "12313214",
            Ordenante = "ORDENANTE DEMO",
            ReferenciaAbonado = "12312313213",
            FirmasAceptadas = 1,
            ReferenciaDomiciliacion = "1231321654",
            ReferenciaMandato = "213212313",
            Firmantes = new List<Firmante>
            {
                new Firmante
                {
                    // This is another separate read of the clock, not the same value as the outer
                    // FechaFirma.
                    FechaFirma = DateTime.Now,
                    Firmado = true,
                    IdFirmante = "12345678",
                    Ip = ""
                }
            },
            Message = ""
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Has the same shape as the single-debit start: a fresh string id on each call and no error.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarOperacionFirmaModificacionMultiple(IniciarOperacionModificarDomiciliacionesMultiplesRequest request)
    {
        var response = new IniciarOperacionResponse
        {
            IdOperacion = Guid.NewGuid().ToString(),
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl",
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<FinalizarOperacionModificarDomiciliacionesMultiplesResponse> FinalizarOperacionFirmaModificacionMultiple(FinalizarOperacionRequest request)
    {
        var response = new FinalizarOperacionModificarDomiciliacionesMultiplesResponse
        {
            EstadoFirma = EstadoFirma.Firmado,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de modificacion domiciliaciones multiple ha sido realizada satisfactoriamente"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<DejarPendienteOperacionModificarMultiplesDomiciliacionesResponse> DejarPendienteModificarMultiplesDomiciliaciones(
        DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest request)
    {
        var response = new DejarPendienteOperacionModificarMultiplesDomiciliacionesResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// The list always holds two entries, and each gets its own new IdOperacion, unrelated to the
    /// argument and to each other.
    /// </summary>
    public async Task<Responses.GetDetalleOperacionModificarDomiciliacionesMultiplesResponse> GetDetalleOperacionModificarDomiciliacionesMultiples(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // The Responses alias selects the contract's response type. Both entries share Situacion
        // and Tipo and differ only in Emisora.
        var response = new Responses.GetDetalleOperacionModificarDomiciliacionesMultiplesResponse
        {
            Domiciliaciones = new List<DomiciliacionModificada>
            {
                new DomiciliacionModificada
                {
                    // Tipo names the contract's RecibosPagados namespace in full: inside this
                    // namespace the RecibosPagados alias is hidden by the services' own
                    // RecibosPagados namespace.
                    Emisora = "EMISORA DEMO",
                    IdOperacion = Guid.NewGuid().ToString(),
                    Situacion = EstadoOperacionDomiciliaciones.EnModificacion,
                    Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.TipoRecibo.Amarillo
                },
                new DomiciliacionModificada
                {
                    Emisora = "EMISORA DEMO2",
                    IdOperacion = Guid.NewGuid().ToString(),
                    Situacion = EstadoOperacionDomiciliaciones.EnModificacion,
                    Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.TipoRecibo.Amarillo
                },
            }

        };

        // The two Guids are created before PreExecute is awaited.
        await PreExecute();
        return await Task.FromResult(response);
    }
}
