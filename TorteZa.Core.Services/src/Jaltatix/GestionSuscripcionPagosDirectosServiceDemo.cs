/*
 * Mocks the Bizum subscription and direct-charge workflow, which runs as begin/finish pairs for
 * approving, cancelling and denying a payment, plus a one-step denial and an inbox listing. Every
 * begin method returns a fresh operation id and a signing URL, and every finish method reports a
 * correct signature without checking that its id came from a begin call. The methods keep no state
 * between calls, so they can be called in any order. All except the listing await the inherited
 * PreExecute before building their reply.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class GestionSuscripcionPagosDirectosServiceDemo : BaseServiceDemo, IGestionSuscripcionPagosDirectosService
{
    #region Aprobación de pagos no concreta

    public async Task<IniciarOperacionResponse> IniciarOperacionAprobacionPagoSuscripcion([Body] IniciarAprobacionPagoSuscripcionRequest request)
    {
            await PreExecute();
            // IdOperacion comes from Guid.NewGuid, so it differs on every call; callers cannot
            // count on a repeated begin giving the same id.
            return new IniciarOperacionResponse()
            {
                Error = false,
                IdOperacion = Guid.NewGuid().ToString(),
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl",
                Rejected = false,
                RejectedMessage = string.Empty,
            };
        }

    public async Task<FinalizarAprobacionPagoSuscripcionResponse> FinalizarOperacionAprobacionPagoSuscripcion([Body] FinalizarOperacionRequest request)
    {

        await PreExecute();

        // The title and message are fixed strings shared with the cancellation finish below, so
        // both flows show the same text to the user.
        return new FinalizarAprobacionPagoSuscripcionResponse()
        {
            EstadoFirma = EstadoFirmaOperacionesBizum.Correcta,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }

    #endregion

    #region Cancelación pagos no concreta

    public async Task<IniciarOperacionResponse> IniciarOperacionCancelacionPagoSuscripcion([Body] IniciarCancelarPagoSuscripcionRequest request)
    {
            await PreExecute();

            // Same reply shape as the approval begin; only the request type differs, which is what
            // tells the two flows apart on this side.
            return new IniciarOperacionResponse()
            {
                Error = false,
                IdOperacion = Guid.NewGuid().ToString(),
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl",
                Rejected = false,
                RejectedMessage = string.Empty,
            };
        }

    public async Task<FinalizarCancelacionPagoSuscripcionResponse> FinalizarOperacionCancelacionPagoSuscripcion([Body] FinalizarOperacionRequest request)
    {
            await PreExecute();

            return new FinalizarCancelacionPagoSuscripcionResponse()
            {
                EstadoFirma = EstadoFirmaOperacionesBizum.Correcta,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };
        }

    #endregion

    #region Denegacion suscripciones y cobros directos

    public async Task<DenegarOperacionPagoSuscripcionResponse> DenegarOperacionDenegacionPagoSuscripcion(
        [Body] DenegarOperacionPagoSuscripcionRequest request)
    {
        await PreExecute();

        // The single-step denial returns only the rejection fields, with no operation id or
        // signing URL, unlike the begin/finish denial pair below.
        return new DenegarOperacionPagoSuscripcionResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }


    public async Task<IniciarOperacionResponse> IniciarOperacionDenegacionPagoSuscripcion([Body] IniciarDenegacionPagoSuscripcionRequest request)
    {
            await PreExecute();

            return new IniciarOperacionResponse()
            {
                Error = false,
                IdOperacion = Guid.NewGuid().ToString(),
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl",
                Rejected = false,
                RejectedMessage = string.Empty,
            };
        }

    public async Task<FinalizarDenegacionPagoSuscripcionResponse> FinalizarOperacionDenegacionPagoSuscripcion([Body] FinalizarOperacionRequest request)
    {
            await PreExecute();

            // This finish carries its own denial message, the only finish here whose text differs
            // from the others.
            return new FinalizarDenegacionPagoSuscripcionResponse()
            {
                EstadoFirma = EstadoFirmaOperacionesBizum.Correcta,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "¡Hecho! Ha firmado operacion de denegación suscripciones y cobros directos",
                Rejected = false,
                RejectedMessage = string.Empty
            };
        }

    #endregion

    #region Bandeja pagos suscripcion y cobros directos
    public async Task<ConsultarPagoSuscripcionCobrosDirectosResponse> ConsultarPagoSuscripcionCobrosDirectos([Body] ConsultarPagoSuscripcionCobrosDirectosRequest request)
    {
            // No await appears in this method, so the returned task is already complete and
            // PreExecute is not run for the listing. TotalElementos and TotalPaginas are fixed
            // numbers, not computed from the two operations listed.
            return new ConsultarPagoSuscripcionCobrosDirectosResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                MasDatos = false,
                TotalElementos = 20,
                TotalPaginas = 2,
                OperacionesPagoSuscripcion = new List<OperacionPagoSuscripcionCobrosDirectos>()
                {
                    new OperacionPagoSuscripcionCobrosDirectos()
                    {
                        // FechaAlta is taken from the local clock at call time, one and two hours
                        // back, so the newer, started operation comes first and the accepted one
                        // follows.
                        Estado = EstadosOperacionesBizum.OperacionIniciada,
                        FechaAlta = DateTime.Now.AddHours(-1),
                        IdOperacionCeca = "471579030344559",
                        IdOperacionCecaPadre = "12305087549840042586471579030344559",
                        NombreComercio = "Renfe"
                    },
                    new OperacionPagoSuscripcionCobrosDirectos()
                    {
                        Estado = EstadosOperacionesBizum.OperacionAceptada,
                        FechaAlta = DateTime.Now.AddHours(-2),
                        IdOperacionCeca = "509345159935523",
                        IdOperacionCecaPadre = "12106560359725977338509345159935523",
                        NombreComercio = "Netflix"
                    }
                }
            };
        }
    #endregion

}
