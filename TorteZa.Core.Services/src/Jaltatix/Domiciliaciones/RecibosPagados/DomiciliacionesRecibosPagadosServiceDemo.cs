/*
 * Implements IDomiciliacionesRecibosPagadosService with canned data: a list of paid receipts, a
 * receipt detail, and a Devolucion signing sequence of start, finish, receipt document and
 * operation detail. Receipt dates are computed from the current day, so the data never ages. Each
 * method builds its response first, then awaits the inherited PreExecute and returns the response
 * unchanged. No state links one call to the next, and only the detail query reflects its
 * arguments.
 */
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones.RecibosPagados;

public class DomiciliacionesRecibosPagadosServiceDemo : BaseServiceDemo, IDomiciliacionesRecibosPagadosService
{
    /// <summary>
    /// Returns four receipts in a fixed order that is not sorted by date: two dated four days back
    /// and two dated two days back, with amounts 50, 1521.02, 521.02 and 50. Only the last one has
    /// Retornable false.
    /// </summary>
    public async Task<ListadoRecibosPagadosResponse> ListadoRecibosPagados(ListadoRecibosPagadosRequest request)
    {
        // var makes this an int; it supplies the amount of the first and fourth receipts.
        var importeDemo = 50;
        var response = new ListadoRecibosPagadosResponse()
        {
            Cuenta = "003010340371190",
            RecibosPagados = new List<DomiciliacionesRecibosPagadosData>()
            {
                new()
                {
                    // DateTime.Today is local midnight, so AddDays(-4) gives midnight four days
                    // before today whatever the time of the call.
                    Fecha = DateTime.Today.AddDays(-4),
                    ReferenciaRecibo = "203190000041",
                    Importe = importeDemo,
                    NombreEmisorRecibo = "ACREEDOR PRUEBA",
                    TitularDomiciliacion = "ANA MARTIN LOPEZ",
                    Estado = TipoSituacionRecibo.CargadoCuenta,
                    Retornable = true
                },
                new()
                {
                    Fecha = DateTime.Today.AddDays(-2),
                    ReferenciaRecibo = "203230000068",
                    Importe = (decimal)1521.02,
                    NombreEmisorRecibo = "ACREEDOR PRUEBA2 3",
                    TitularDomiciliacion = "ANA MARTIN LOPEZ",
                    Estado = TipoSituacionRecibo.CargadoCuenta,
                    Retornable = true
                },
                new()
                {
                    Fecha = DateTime.Today.AddDays(-4),
                    ReferenciaRecibo = "203230000025",
                    Importe = (decimal)521.02,
                    NombreEmisorRecibo = "ACREEDOR PRUEBA2 3",
                    TitularDomiciliacion = "LUIS  MORENO SANZ",
                    Estado = TipoSituacionRecibo.CargadoCuenta,
                    Retornable = true
                },
                new()
                {
                    Fecha = DateTime.Today.AddDays(-2),
                    ReferenciaRecibo = "203230000041",
                    Importe = importeDemo,
                    NombreEmisorRecibo = "ACREEDOR PRUEBA",
                    TitularDomiciliacion = "ANA MARTIN LOPEZ",
                    Estado = TipoSituacionRecibo.CargadoCuenta,
                    Retornable = false
                }
            }
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// cuenta and numeroRecibo are copied into the response unchanged, so the detail carries
    /// whichever receipt the caller asked for; every other field is fixed, with the date two days
    /// before today and amount 50.
    /// </summary>
    public async Task<DetalleRecibosPagadosResponse> DetalleRecibosPagados(string cuenta, string numeroRecibo)
    {
        var importeDemo = 50;

        var response = new DetalleRecibosPagadosResponse()
        {
            CuentaCCCRecibo = cuenta,
            FechaRecibo = DateTime.Today.AddDays(-2),
            NumeroRecibo = numeroRecibo,
            ImporteRecibo = importeDemo,
            Moneda = "EUR",
            NumeroServicio = "123456789",
            ReferenciaAbonado = "123456789",
            Concepto = "Concepto de prueba",
            NombreTitularRecibo = "ANA MARTIN LOPEZ",
            NombreEmisorRecibo = "LUIS MORENO SANZ",
            NombreEntidadOrdenante = "TALVOTIX",
            LineasConcepto = "2",
            ReferenciaDomiciliacion = "2"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionResponse> IniciarOperacionFirmaDevolucionRecibo(
        DevolucionReciboInicioFirmaDomiciliacionRequest request)
    {
        // IdOperacion is a constant string, identical on every call; Rejected and RejectedMessage
        // are not set and keep their defaults.
        var response = new IniciarOperacionResponse()
        {
            IdOperacion = "936DA01F-9ABD-4d9d-80C7-02AF85C822A8",
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<DevolucionReciboFinalizacionDomiciliacionReciboResponse> FinalizarOperacoinFirmaDevolucionRecibo(
        FinalizarOperacionRequest request)
    {
        // Always reports EstadoFirma.ACEPTADO and no rejection, whatever operation the request
        // names.
        var response = new DevolucionReciboFinalizacionDomiciliacionReciboResponse()
        {
            EstadoFirma = EstadoFirma.ACEPTADO,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de firma de certificado de cuenta ha sido realizada satisfactoriamente",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<GetJustificanteDevolucionReciboDomiciliacionResponse>
        DevolucionReciboObtenerJustificanteDomiciliaciones(Guid idOperacion)
    {
        // Decodes the shared demo Base64 constant into a new byte array per call; only
        // Justificante is set, so every other property keeps its default.
        var response = new GetJustificanteDevolucionReciboDomiciliacionResponse()
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// The returned IdOperacion is a new Guid rather than the idOperacion argument. Timestamps use
    /// DateTime.Now and so carry the time of day; FechaOrden lies five days after the call.
    /// </summary>
    public async Task<GetDetalleOperacionDevolucionReciboPagadoResponse> DetalleOperacionDevolucionReciboPagado(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        var importeDemo = 50;

        var response = new GetDetalleOperacionDevolucionReciboPagadoResponse()
        {
            Status = RequestStatus.ok,
            Message = string.Empty,
            IdOperacion = Guid.NewGuid(),
            TipoOperacion = TipoOperacionDomiciliacion.DevolucionReciboDomiciliado,
            Estado = EstadoOperacionDomiciliaciones.FIRMADA,
            FechaOperacion = DateTime.Now,
            Emisora = "ACREEDOR PRUEBA",
            ReferenciaDomiciliacion = "0000G00002020001020100400129",
            ReferenciaMandato = "0000G0000202",
            CuentaCargo = "20850231211234561212",
            Titular = "ANA MARTIN LOPEZ",
            ReferenciaRecibo = "203230000041",
            Importe = importeDemo,
            FechaCargo = DateTime.Now,
            Tipo = TipoDomiciliacion.SEPA_CORE,
            Ordenante = "X12345678",
            FechaOrden = DateTime.Now.AddDays(5),
            FechaFirma = DateTime.Now,
            DatosFirma = new DatosFirma()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<Firmante>()
                {
                    new()
                    {
                        // This single entry agrees with the counts above: one signer marked as
                        // signed, matching FirmasAceptadas 1 and FirmasPendientes 0; Ip stays
                        // null.
                        IdFirmante = "12345678",
                        Firmado = true,
                        FechaFirma = DateTime.Now,
                        Ip = null
                    }
                }
            }
        };

        // As in every method here, the response is fully built before PreExecute completes and is
        // returned as is.
        await PreExecute();
        return await Task.FromResult(response);
    }
}
