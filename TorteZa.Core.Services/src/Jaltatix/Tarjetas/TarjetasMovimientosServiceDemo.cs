/*
 * Answers the card-movements service contract with hard-coded results: a list of twelve sample
 * card movements, and a document decoded from a Base64 constant. Both methods build their response
 * first and then await the inherited PreExecute. The caller therefore gets the result only after
 * PreExecute completes, and an exception from it is passed on instead of the response. No state is
 * kept between calls: each call creates new objects and reads the local clock again. The two
 * methods do not depend on each other and may be called in any order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    /// <summary>
    /// Implements ITarjetasMovimientosService on top of BaseServiceDemo, which supplies PreExecute.
    /// The parameter attributes [Query], [AliasAs] and [Body] are Refit metadata. They only shape
    /// HTTP requests when Refit generates a client from an interface, and they change nothing when
    /// these methods are called directly on this class. Any new member added to the interface has
    /// to be given a canned response here as well, or this class stops compiling.
    /// </summary>
    public class TarjetasMovimientosServiceDemo : BaseServiceDemo, ITarjetasMovimientosService
    {
        /// <summary>
        /// Devuelve los movimientos de tarjeta
        /// </summary>
        public async Task<GetTarjetaMovimientosResponse> GetTarjetaMovimientos([Query] GetTarjetaMovimientosRequest request, [AliasAs("idTarjeta")] string idTarjeta)
        {
            // The whole response, including every MovimientoTarjeta, is built anew on each call,
            // so a caller that sorts, filters or edits the list cannot affect later calls. VerMas
            // is set to false, so a client that pages on that flag stops after this single batch
            // of twelve entries. IdMovimientoPfm and NumMovimiento values repeat across entries;
            // for example, the seventh and ninth entries share both. Code that uses either value
            // as a unique key will therefore see collisions with this data.
            GetTarjetaMovimientosResponse response = new GetTarjetaMovimientosResponse()
            {
                Movimientos = new List<MovimientoTarjeta>()
                {
                    new MovimientoTarjeta(){
                        // In every entry Importe is negative and ImporteOpMonedaOrigen holds the
                        // positive amount in the original currency. In the second entry, 1000 in
                        // the original currency at a CambioAplicadoDivisa of 0.93 gives 1000 ×
                        // 0.93 = 930, shown as Importe -930. Same-currency entries set
                        // CambioAplicadoDivisa to null in this first entry and to 0 or 0.00M in
                        // others, so consumers must handle both null and zero. Each FechaContable
                        // and FechaOperacion is DateTime.Now minus one day, read separately, so
                        // the values fall on the day before the call and can differ by a few
                        // ticks.
                        CambioAplicadoDivisa = null,
                        Establecimiento = "COMERCIO PRIMERO DEMO",
                        CodigoEstablecimiento = "000000085000677",
                        DescripcionMoneda = "EUR",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "AUTORIZADO PDTE. CONTABILIAZAR",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "44108201982535412024020827193",
                        Importe = (decimal)-540,
                        ImporteOpMonedaOrigen = 540,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "21872",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Google Pay",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0.93M,
                        DescripcionMoneda = "$",
                        Establecimiento = "COMERCIO SEGUNDO DEMO",
                        CodigoEstablecimiento = "000000000000013231210",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "AUTORIZADO PDTE. CONTABILIAZAR",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = true,
                        Financiado = false,
                        IdMovimientoPfm = "44108201982535412024020827194",
                        Importe = (decimal)-930,
                        ImporteOpMonedaOrigen = 1000,
                        MonedaOriginal = "$",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "12334",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Samsung Pay",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                     new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0.00M,
                        Establecimiento = "COMERCIO TERCERO DEMO",
                        CodigoEstablecimiento = "000000000000013231210",
                        DescripcionMoneda = "EUR",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "4921630592979514201703305328",
                        Importe =(decimal) -50.00,
                        ImporteOpMonedaOrigen = 50,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "21872",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0.93M,
                        DescripcionMoneda = "$",
                        Establecimiento = "OCULUS DIGITAL CFM6CXB6    DUBLIN      IE",
                        CodigoEstablecimiento = "000000000000013231210",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "4921630592979514201703305329",
                        Importe = -515m,
                        ImporteOpMonedaOrigen = 500,
                        MonedaOriginal = "$",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "12334",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){CambioAplicadoDivisa = 0.00M,
                        Establecimiento = "COMERCIO SEGUNDO DEMO",
                        CodigoEstablecimiento = "000000000000013231210",
                        DescripcionMoneda = "EUR",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "AUTORIZADO PDTE. CONTABILIAZAR",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "6821903300095201710161949195",
                        Importe = -5.00M,
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "21872",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0.92M,
                        DescripcionMoneda = "$",
                        Establecimiento = "LA PRADERA ONLINE   ''COIROS ''ES",
                        CodigoEstablecimiento = "000000000000013231210",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "6821903300095201710161707700",
                        Importe = (decimal)-5,
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "$",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "12334",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0,
                        Establecimiento = "COMERCIO PRIMERO DEMO",
                        CodigoEstablecimiento = "000000000000013231210",
                        DescripcionMoneda = "EUR",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = true,
                        Financiado = false,
                        IdMovimientoPfm = "6821903300095201710161411713",
                        Importe = -5,
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "21872",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0.92M,
                        DescripcionMoneda = "$",
                        Establecimiento = "ESTANCO NUM 7    ''HUESCA  ''ES",
                        CodigoEstablecimiento = "000000000000013231210",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "682190330009520171004598085",
                        Importe = (decimal)(-5),
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "$",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "12334",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0,
                        Establecimiento = "COMERCIO PRIMERO DEMO",
                        CodigoEstablecimiento = "000000000000013231210",
                        DescripcionMoneda = "EUR",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "6821903300095201710161411713",
                        Importe = -5,
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "21872",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0,
                        Establecimiento = "COMERCIO SEGUNDO DEMO",
                        CodigoEstablecimiento = "000000000000013231210",
                        DescripcionMoneda = "EUR",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "AUTORIZADO PDTE. CONTABILIAZAR",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "6821903300095201710161949195",
                        Importe = -5,
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "21872",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Samsung Pay",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0,
                        DescripcionMoneda = "€",
                        Establecimiento = "ESTANCO NUM 7    ''HUESCA  ''ES",
                        CodigoEstablecimiento = "000000000000013231210",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = true,
                        Financiado = false,
                        IdMovimientoPfm = "682190330009520171004598085",
                        Importe = -5,
                        ImporteOpMonedaOrigen = 5,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "12334",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Google Pay",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    },
                    new MovimientoTarjeta(){
                        CambioAplicadoDivisa = 0,
                        DescripcionMoneda = "€",
                        Establecimiento = "ESTANCO NUM 7    ''HUESCA  ''ES",
                        CodigoEstablecimiento = "000000000000013231210",
                        FechaContable = DateTime.Now.AddDays(-1),
                        Estado = "Pagada",
                        FechaOperacion = DateTime.Now.AddDays(-1),
                        Financiable = false,
                        Financiado = false,
                        IdMovimientoPfm = "682190330009520171004598085",
                        Importe = -19,
                        ImporteOpMonedaOrigen = 19,
                        MonedaOriginal = "€",
                        InfoCambioMoneda = "",
                        MesesFinanciacionMaximo = null,
                        MesesFinanciacionMinimo = null,
                        NumMovimiento = "12334",
                        PeriodoFinanciacion = null,
                        SaldoRemanente = 0M,
                        DescripcionSoporte = "Tarjeta",
                        FinanciacionCancelada = false,
                        FinanciacionFinalizada = false,
                        FinanciacionPendiente = false
                    }
                },
                VerMas = false
            };

            // The response is fully built before PreExecute runs. If PreExecute throws or returns
            // a faulted task, the await rethrows, the list just built is discarded, and the caller
            // receives the exception instead of the movements. Because PreExecute is awaited, any
            // asynchronous work it does finishes before this method's task completes. Moving this
            // call above the object initializer would not change the returned data, since nothing
            // in the list depends on it. It would only shift when the clock is read for the
            // movement dates relative to PreExecute's own work.
            await PreExecute();
            // Task.FromResult wraps the response in a task that has already completed, so this
            // await resumes at once without yielding. The method returns the same instance built
            // above. Returning response directly, as the document method does, yields the same
            // object to the caller.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Devuelve el documento de movimientos en pdf de la tarjeta
        /// </summary>
        public async Task<ObtenerDocumentoMovimientosTarjetaResponse> ObtenerDocumentoMovimientosTarjeta([Body] ObtenerDocumentoMovimientosTarjetaRequest request)
        {
            // Convert.FromBase64String decodes DemoConstants.FicheroDemoBase64 on each call, so
            // every caller gets a fresh byte array that it may change freely. If the constant were
            // not valid Base64, the call would throw a FormatException here, before PreExecute
            // runs. The name starts with the current local date in the format "yyyy-MM-dd-":
            // four-digit year, two-digit month and two-digit day, separated by hyphens, with a
            // trailing hyphen. The fixed text that follows contains spaces and ends in ".pdf". The
            // date is formatted with the current culture, so its calendar decides the year shown.
            var response = new ObtenerDocumentoMovimientosTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = $"{DateTime.Now.ToString("yyyy-MM-dd-")}Documento movimientos de tarjeta.pdf"
            };

            // As in GetTarjetaMovimientos, PreExecute runs only after the document has been
            // decoded and named. A failure in PreExecute therefore discards that work and passes
            // the exception to the caller. The name keeps the date read when the response was
            // built, even if the day changes while PreExecute is running.
            await PreExecute();
            return response;
        }
    }
}
