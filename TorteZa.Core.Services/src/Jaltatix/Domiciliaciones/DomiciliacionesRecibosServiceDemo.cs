/*
 * Answers the direct-debit receipt contract with canned operation details for four receipt
 * actions: Anular, Autorizar, AnularAutorizar and Rechazar. All four methods fill the same fields
 * with the same literals and differ only in Accion, TipoOperacion and the response type, so a
 * change to the shared demo data has to be repeated in each. Each method builds its response,
 * awaits the inherited PreExecute, then returns that response. None reads its idOperacion
 * argument, and nothing is kept between calls. Dates come from DateTime.Now at call time, so the
 * returned values move with the clock.
 */
namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using Refit;

/// <summary>
/// Implements IDomiciliacionesRecibosService; PreExecute is inherited from BaseServiceDemo.
/// </summary>
public class DomiciliacionesRecibosServiceDemo : BaseServiceDemo, IDomiciliacionesRecibosService
{
    /// <summary>
    /// Pairs Accion Anular with TipoOperacion AnulacionRechazo. The returned IdOperacion is a new
    /// Guid on each call, not the argument.
    /// </summary>
    public async Task<GetDetalleOperacionAnulacionRechazoReciboResponse> AnulacionRechazoReciboGetDetalleDomiciliaciones(
    [AliasAs("idOperacion")] Guid idOperacion)
    {
        // One local feeds both Importe and ImporteMaximoAutorizacion, so the amount always equals
        // the authorization ceiling: 20 and 20.
        int importeDemo = 20;
        // Every DateTime.Now read is separate. For a call at 10:00 on day D, FechaOperacion is
        // about 10:00 on D, while FechaVencimiento and FechaHoraLimiteAutorizacion are about 10:00
        // on D+5. The signer's FechaFirma is about 09:59 on D.
        var response = new GetDetalleOperacionAnulacionRechazoReciboResponse
        {
            IdOperacion = Guid.NewGuid(),
            Accion = TipoAccionRecibo.Anular,
            BicEntidadAcreedor = "BICDEMO",
            ClalfOrdenante = "1 A12345678 00",
            Concepto = "CONCEPTO DEMO",
            CuentaCargo = "12345678901234567890",
            Emisora = "EMISORA DEMO",
            Estado = EstadoOperacionDomiciliaciones.EnModificacion,
            FechaHoraLimiteAutorizacion = DateTime.Now.AddDays(5),
            FechaOperacion = DateTime.Now,
            FechaVencimiento = DateTime.Now.AddDays(5),
            IdentificacionAcreedor = "12345678",
            Importe = importeDemo,
            ImporteMaximoAutorizacion = importeDemo,
            NumeroAutorizacion = 5,
            NumeroServicio = "123156456",
            ReferenciaAbonado = "13216546546",
            ReferenciaDomiciliacion = "2312165465",
            ReferenciaMandato = "21312316546",
            ReferenciaRecibo = "1231321546",
            SituacionActualRecibo = TipoSituacionRecibo.PdteAutorizacion,
            TipoDomiciliacion = TipoDomiciliacion.Emisiva,
            TipoOperacion = TipoOperacionDomiciliacion.AnulacionRechazo,
            Titular = "TITULAR DEMO",
            Firmantes = new DatosFirma()
            {
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // The one-minute offset puts the signature just before FechaOperacion. The
                        // counts below (1 accepted, 0 pending, both pending flags false) agree
                        // with this single signed entry.
                        FechaFirma = DateTime.Now.AddMinutes(-1),
                        Firmado = true,
                        IdFirmante = "IdFirmanteDemo",
                        Ip = "203.0.113.88"
                    }
                },
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false
            }
        };
        // The response is complete before PreExecute is awaited; Task.FromResult only wraps the
        // finished object.
        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns the same data as the previous method except for Accion Autorizar and TipoOperacion
    /// Autorizacion; SituacionActualRecibo stays PdteAutorizacion.
    /// </summary>
    public async Task<GetDetalleOperacionAutorizacionReciboResponse> AutorizacionReciboGetDetalleDomiciliaciones(
    [AliasAs("idOperacion")] Guid idOperacion)
    {
        // Again 20 serves as both amount and maximum; changing it here alone would make this
        // method disagree with the other three.
        int importeDemo = 20;
        var response = new GetDetalleOperacionAutorizacionReciboResponse
        {
            IdOperacion = Guid.NewGuid(),
            Accion = TipoAccionRecibo.Autorizar,
            BicEntidadAcreedor = "BICDEMO",
            ClalfOrdenante = "1 A12345678 00",
            Concepto = "CONCEPTO DEMO",
            CuentaCargo = "12345678901234567890",
            Emisora = "EMISORA DEMO",
            Estado = EstadoOperacionDomiciliaciones.EnModificacion,
            FechaHoraLimiteAutorizacion = DateTime.Now.AddDays(5),
            FechaOperacion = DateTime.Now,
            FechaVencimiento = DateTime.Now.AddDays(5),
            IdentificacionAcreedor = "12345678",
            Importe = importeDemo,
            ImporteMaximoAutorizacion = importeDemo,
            NumeroAutorizacion = 5,
            NumeroServicio = "123156456",
            ReferenciaAbonado = "13216546546",
            ReferenciaDomiciliacion = "2312165465",
            ReferenciaMandato = "21312316546",
            ReferenciaRecibo = "1231321546",
            SituacionActualRecibo = TipoSituacionRecibo.PdteAutorizacion,
            TipoDomiciliacion = TipoDomiciliacion.Emisiva,
            TipoOperacion = TipoOperacionDomiciliacion.Autorizacion,
            Titular = "TITULAR DEMO",
            Firmantes = new DatosFirma()
            {
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // Uses the same one-minute-earlier signature as the other methods, again
                        // one signed entry with no pending signatures.
                        FechaFirma = DateTime.Now.AddMinutes(-1),
                        Firmado = true,
                        IdFirmante = "IdFirmanteDemo",
                        Ip = "203.0.113.88"
                    }
                },
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false
            }
        };
        // As in the other methods, PreExecute runs after the whole response has been built.
        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Uses Accion AnularAutorizar with TipoOperacion AnulacionAutorizacion; every other field
    /// matches the methods above.
    /// </summary>
    public async Task<GetDetalleOperacionAnulacionAutorizacionReciboResponse>
        GetDetalleOperacionAnulacionAutorizacionRecibo(
            [AliasAs("idOperacion")] Guid idOperacion)
    {
        // The amount is 20 here as well, equal to ImporteMaximoAutorizacion.
        int importeDemo = 20;
        var response = new GetDetalleOperacionAnulacionAutorizacionReciboResponse
        {
            IdOperacion = Guid.NewGuid(),
            Accion = TipoAccionRecibo.AnularAutorizar,
            BicEntidadAcreedor = "BICDEMO",
            ClalfOrdenante = "1 A12345678 00",
            Concepto = "CONCEPTO DEMO",
            CuentaCargo = "12345678901234567890",
            Emisora = "EMISORA DEMO",
            Estado = EstadoOperacionDomiciliaciones.EnModificacion,
            FechaHoraLimiteAutorizacion = DateTime.Now.AddDays(5),
            FechaOperacion = DateTime.Now,
            FechaVencimiento = DateTime.Now.AddDays(5),
            IdentificacionAcreedor = "12345678",
            Importe = importeDemo,
            ImporteMaximoAutorizacion = importeDemo,
            NumeroAutorizacion = 5,
            NumeroServicio = "123156456",
            ReferenciaAbonado = "13216546546",
            ReferenciaDomiciliacion = "2312165465",
            ReferenciaMandato = "21312316546",
            ReferenciaRecibo = "1231321546",
            SituacionActualRecibo = TipoSituacionRecibo.PdteAutorizacion,
            TipoDomiciliacion = TipoDomiciliacion.Emisiva,
            TipoOperacion = TipoOperacionDomiciliacion.AnulacionAutorizacion,
            Titular = "TITULAR DEMO",
            Firmantes = new DatosFirma()
            {
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // The signer is the same IdFirmanteDemo used in every method of this
                        // class.
                        FechaFirma = DateTime.Now.AddMinutes(-1),
                        Firmado = true,
                        IdFirmante = "IdFirmanteDemo",
                        Ip = "203.0.113.88"
                    }
                },
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false
            }
        };
        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Uses Accion Rechazar with TipoOperacion Rechazo; the rest of the data is identical,
    /// including Estado EnModificacion.
    /// </summary>
    public async Task<GetDetalleOperacionRechazoReciboResponse> GetDetalleOperacionRechazoReciboDomiciliaciones(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // The fourth copy of the amount, 20, also used for ImporteMaximoAutorizacion.
        int importeDemo = 20;
        var response = new GetDetalleOperacionRechazoReciboResponse
        {
            IdOperacion = Guid.NewGuid(),
            Accion = TipoAccionRecibo.Rechazar,
            BicEntidadAcreedor = "BICDEMO",
            ClalfOrdenante = "1 A12345678 00",
            Concepto = "CONCEPTO DEMO",
            CuentaCargo = "12345678901234567890",
            Emisora = "EMISORA DEMO",
            Estado = EstadoOperacionDomiciliaciones.EnModificacion,
            FechaHoraLimiteAutorizacion = DateTime.Now.AddDays(5),
            FechaOperacion = DateTime.Now,
            FechaVencimiento = DateTime.Now.AddDays(5),
            IdentificacionAcreedor = "12345678",
            Importe = importeDemo,
            ImporteMaximoAutorizacion = importeDemo,
            NumeroAutorizacion = 5,
            NumeroServicio = "123156456",
            ReferenciaAbonado = "13216546546",
            ReferenciaDomiciliacion = "2312165465",
            ReferenciaMandato = "21312316546",
            ReferenciaRecibo = "1231321546",
            SituacionActualRecibo = TipoSituacionRecibo.PdteAutorizacion,
            TipoDomiciliacion = TipoDomiciliacion.Emisiva,
            TipoOperacion = TipoOperacionDomiciliacion.Rechazo,
            Titular = "TITULAR DEMO",
            Firmantes = new DatosFirma()
            {
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // FechaFirma is computed on each call, so it is always one minute before
                        // the current time when the response is built.
                        FechaFirma = DateTime.Now.AddMinutes(-1),
                        Firmado = true,
                        IdFirmante = "IdFirmanteDemo",
                        Ip = "203.0.113.88"
                    }
                },
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false
            }
        };
        // The new IdOperacion and all clock values are fixed before PreExecute is awaited.
        await PreExecute();
        return await Task.FromResult(response);
    }
}
