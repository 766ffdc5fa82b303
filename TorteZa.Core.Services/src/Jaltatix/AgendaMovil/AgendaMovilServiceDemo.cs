/*
 * Implements the agenda service interface with fixed in-memory replies instead of calls to the
 * backend. Each method builds a complete response, awaits PreExecute from BaseServiceDemo, then
 * returns that response. No method reads its request argument, so results never depend on input.
 * Every response has Rejected false and an empty RejectedMessage, so the rejection checks used on
 * live replies would see none here.
 */
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.AgendaMovil;

public class AgendaMovilServiceDemo : BaseServiceDemo, IAgendaMovilService
{
    /// <summary>
    /// Returns the same two contacts on every call; FechaUltimaModificacion is the local time when
    /// the response is built, so it changes between calls.
    /// </summary>
    public async Task<ObtenerContactosAgendaMovilResponse> ObtenerContactosAgendaMovil()
    {
        ObtenerContactosAgendaMovilResponse response = new ObtenerContactosAgendaMovilResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            ListadoContacto = new List<ContactoAgendaMovil>
            {
                new ContactoAgendaMovil
                {
                    FechaUltimaModificacion = DateTime.Now, Id = 140,
                    Nici = "1234567",
                    NombreApellidos = "Carlos Ruiz Ejemplo",
                    Telefono = "600000001"
                },
                new ContactoAgendaMovil
                {
                    FechaUltimaModificacion = DateTime.Now, Id = 145,
                    Nici = "7654321",
                    NombreApellidos = "Marta Gil Prueba",
                    Telefono = "600000002"
                }
            }
        };

        // The response is built before this await, so PreExecute runs between building and
        // returning and cannot alter the values set above.
        await PreExecute();

        // Wrapping in Task.FromResult and awaiting it yields the same object already built.
        return await Task.FromResult(response);
    }

    public async Task<ConsultaJustificanteAgendaMovilResponse> ConsultaJustificanteAgendaMovil(
        [Body] ConsultaJustificanteAgendaMovilRequest request)
    {
        // Decodes DemoConstants.FicheroDemoBase64 on every call, so each caller gets a new byte
        // array; text that is not valid Base64 would throw FormatException here.
        ConsultaJustificanteAgendaMovilResponse response = new ConsultaJustificanteAgendaMovilResponse()
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            Nombre = "NombreDocumentoDemo",
            Rejected = false,
            RejectedMessage = String.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionAltaAgendaMovilResponse> IniciarOperacionAltaAgendaMovil(
        [Body] IniciarOperacionAltaAgendaMovilRequest request)
    {
        // IdOperacion is a new GUID string per call, and the finalize methods here ignore it, so
        // any id passed back finishes the operation.
        IniciarOperacionAltaAgendaMovilResponse response = new IniciarOperacionAltaAgendaMovilResponse()
        {
            IdOperacion = Guid.NewGuid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl",
            Error = false,
            Mensaje = string.Empty,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<FinalizarOperacionAltaAgendaMovilResponse> FinalizarOperacionAltaAgendaMovil(
        [Body] FinalizarOperacionRequest request)
    {
        // Reports the signature as accepted and not pending, with a fixed reference code, so code
        // that branches on EstadoFirma or PendienteFirma takes the accepted path.
        FinalizarOperacionAltaAgendaMovilResponse response = new FinalizarOperacionAltaAgendaMovilResponse
        {
            DatosExtras = new DatosExtraOperacionAgendaMovil
            {
                CodigoReferenciaJustificante = "CodigoReferenciaJustificanteDemo"
            },
            Error = false,
            EstadoFirma = EstadoFirmaAgendaMovil.Aceptada,
            Mensaje = "La Operación de alta agenda movil ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente",
            PendienteFirma = false,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionModificacionAgendaMovilResponse> IniciarOperacionModificacionAgendaMovil(
        [Body] IniciarOperacionModificacionAgendaMovilRequest request)
    {
        // Same shape as the alta start: a new GUID per call and the same fixed signing URL.
        IniciarOperacionModificacionAgendaMovilResponse response = new IniciarOperacionModificacionAgendaMovilResponse()
        {
            IdOperacion = Guid.NewGuid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl",
            Error = false,
            Mensaje = string.Empty,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<FinalizarOperacionModificacionAgendaMovilResponse> FinalizarOperacionModificacionAgendaMovil(
        [Body] FinalizarOperacionRequest request)
    {
        // Same accepted, not-pending result and reference code as the alta finalize, with its own
        // Mensaje.
        FinalizarOperacionModificacionAgendaMovilResponse response = new FinalizarOperacionModificacionAgendaMovilResponse
        {
            DatosExtras = new DatosExtraOperacionAgendaMovil
            {
                CodigoReferenciaJustificante = "CodigoReferenciaJustificanteDemo"
            },
            Error = false,
            EstadoFirma = EstadoFirmaAgendaMovil.Aceptada,
            Mensaje = "La Operación de modificación de agenda movil ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente",
            PendienteFirma = false,
            Rejected = false,
            RejectedMessage = string.Empty
        };


        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionResponse> IniciarOperacionBajaAgendaMovil(
        [Body] IniciarOperacionBajaAgendaMovilRequest request)
    {
        // Uses the shared IniciarOperacionResponse type, matching the interface signature for the
        // baja start.
        IniciarOperacionResponse response = new IniciarOperacionResponse()
        {
            IdOperacion = Guid.NewGuid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl",
            Error = false,
            Mensaje = string.Empty,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<FinalizarOperacionBajaAgendaMovilResponse> FinalizarOperacionBajaAgendaMovil(
        [Body] FinalizarOperacionRequest request)
    {
        // Accepted, not-pending result with the same fixed reference code as the other finalize
        // methods.
        FinalizarOperacionBajaAgendaMovilResponse response = new FinalizarOperacionBajaAgendaMovilResponse
        {
            DatosExtras = new DatosExtraOperacionAgendaMovil
            {
                CodigoReferenciaJustificante = "CodigoReferenciaJustificanteDemo"
            },
            Error = false,
            EstadoFirma = EstadoFirmaAgendaMovil.Aceptada,
            Mensaje = "La Operación de alta agenda movil ha sido realizada satisfactoriamente",
            Titulo = "Operación Aceptada Correctamente",
            PendienteFirma = false,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }
}
