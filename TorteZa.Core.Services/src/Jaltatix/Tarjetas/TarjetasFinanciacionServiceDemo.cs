/*
 * Fakes the card-purchase deferral flow with no backend call. The financeable movements are a
 * fixed static list, served a page at a time. A simulation computes simple interest over the
 * chosen months and stores its result in one static field. Both detail calls then return that
 * stored result, whatever id or request they get. Each method first awaits PreExecute from the
 * base class. The start, finish and receipt steps return fixed answers.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    /// <summary>
    /// Demo of deferring a card purchase: the simulation splits the amount in equal monthly
    /// instalments at a fixed rate, and the detail calls show the last simulated operation.
    /// </summary>
    public class TarjetasFinanciacionServiceDemo : BaseServiceDemo, ITarjetasFinanciacionService
    {
        // In percent, as the deferral's screens show them: a nominal rate of 25 % a year, which
        // they show by the month ("Nominal mes", 2.08), and its APR.
        private const decimal TipoInteresAnual = 25m;
        /// <summary>
        /// 25 / 12 = 2.0833…, rounded to 2.08, the monthly figure that the simulation and the
        /// stored detail report.
        /// </summary>
        private static readonly decimal TipoInteresMensual = Math.Round(TipoInteresAnual / 12, 2);

        /// <summary>
        /// The dates are taken once, when the type is initialised, so they stay relative to that
        /// moment and not to each request.
        /// </summary>
        private static readonly List<TarjetasMovimientoFinanciable> movimientos = new List<TarjetasMovimientoFinanciable>
        {
            new TarjetasMovimientoFinanciable { NumeroMovimiento = "1", FechaOperacion = DateTime.Now.AddDays(-3), FechaContable = DateTime.Now.AddDays(-2), Establecimiento = "COMERCIO DEMO", Concepto = "Compra en comercio", TipoOperacion = "Compra", Importe = 320.50m, DescripcionMoneda = "EUR", Aplazamiento = new[] { "3", "6", "9", "12" } },
            new TarjetasMovimientoFinanciable { NumeroMovimiento = "2", FechaOperacion = DateTime.Now.AddDays(-8), FechaContable = DateTime.Now.AddDays(-7), Establecimiento = "VIAJES DEMO", Concepto = "Reserva de viaje", TipoOperacion = "Compra", Importe = 890.00m, DescripcionMoneda = "EUR", Aplazamiento = new[] { "3", "6", "9", "12" } }
        };

        /// <summary>
        /// Shared by every instance and overwritten by each simulation. It is null until the first
        /// simulation, and the detail calls then return null.
        /// </summary>
        private static DetalleFinanciacion ultimaFinanciacion;

        public async Task<SimularFinanciacionMovimientoAplazarResponse> SimularFinanciacionMovimientoAplazar([Body] SimularFinanciacionMovimientoAplazarRequest request)
        {
            await PreExecute();
            // A zero or negative month count becomes 1, so the divisions below never divide by
            // zero.
            int meses = Math.Max(1, request.MesesFinanciacion);
            // With no movement the amount is 0, and the interest, instalment and every balance
            // come out as 0.
            decimal importe = request.Movimiento?.Importe ?? 0;
            // This is simple interest, not compound: amount × 25 / 1200 per month. For example,
            // 320.50 over 3 months gives 320.50 × 0.0625 = 20.03125, rounded to 20.03.
            decimal interes = Math.Round(importe * TipoInteresAnual / 1200 * meses, 2);
            // Continuing the example: (320.50 + 20.03) / 3 = 113.51 per instalment.
            decimal cuota = Math.Round((importe + interes) / meses, 2);
            // The balance after instalment i is the total minus i instalments: 227.02, 113.51,
            // then 0.00. Math.Max stops rounding from making it negative.
            var plazos = Enumerable.Range(1, meses).Select(i => new PlazoFinanciacion
            {
                Fecha = DateTime.Today.AddMonths(i),
                Importe = cuota,
                Interes = Math.Round(interes / meses, 2),
                SaldoPdte = Math.Max(0, importe + interes - cuota * i)
            }).ToList();
            ultimaFinanciacion = new DetalleFinanciacion
            {
                IdOperacion = Guid.NewGuid(),
                CreadaPorUsuario = request.NombreCreador,
                FechaHora = DateTime.Now,
                TipoOperacion = "Aplazamiento",
                Estado = EstadoOperacionTarjeta.Autorizada,
                Tarjeta = request.Tarjeta,
                FechaOperacion = request.Movimiento?.FechaOperacion ?? DateTime.Today,
                Concepto = request.Movimiento?.Concepto,
                Importe = importe,
                TipoInteres = TipoInteresMensual,
                Interes = interes,
                NumeroMeses = meses,
                Movimiento = request.Movimiento,
                Plazos = plazos,
                ImportePagado = 0,
                ImportePendiente = importe + interes
            };
            return new SimularFinanciacionMovimientoAplazarResponse
            {
                IdOperacion = ultimaFinanciacion.IdOperacion,
                Interes = interes,
                TipoInteres = TipoInteresMensual,
                TasaAnualEquivalente = Math.Round(((decimal)Math.Pow(1 + (double)TipoInteresAnual / 1200, 12) - 1) * 100, 2),
                Comision = 0,
                ComisionTotal = 0,
                Plazos = plazos
            };
        }

        public async Task<IniciarFinanciacionMovimientoAplazarResponse> IniciarFinanciacionMovimientoAplazar([Body] IniciarFinanciacionMovimientoAplazarRequest request)
        {
            await PreExecute();
            // Echoes the caller's operation id and always reports success with a fixed signing
            // URL. It does not check it against the stored simulation.
            return new IniciarFinanciacionMovimientoAplazarResponse
            {
                IdOperacion = request.IdOperacion.ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = ""
            };
        }

        public async Task<FinalizarFinanciacionMovimientoAplazarResponse> FinalizarFinanciacionMovimientoAplazar([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            // The signature always comes back accepted.
            return new FinalizarFinanciacionMovimientoAplazarResponse { EstadoFirma = EstadoFirmaTarjeta.Aceptada, Titulo = "", Mensaje = "" };
        }

        public async Task<GetJustificanteFinanciacionMovimientoAplazarResponse> GetJustificanteFinanciacionMovimientoAplazar([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            return new GetJustificanteFinanciacionMovimientoAplazarResponse
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreJustificante = "Justificante.pdf"
            };
        }

        public async Task<GetTarjetasMovimientosFinanciablesResponse> GetMovimientosFinanciables(GetTarjetasMovimientosFinanciablesRequest request)
        {
            await PreExecute();
            // A page size of 0 or less puts every movement on one page. With size 1, page 1
            // returns movement "1" and VerMas is true (1 < 2). Page 2 returns "2" and VerMas is
            // false.
            int porPagina = request.RegistrosPagina > 0 ? request.RegistrosPagina : movimientos.Count;
            int pagina = Math.Max(1, request.Pagina);
            return new GetTarjetasMovimientosFinanciablesResponse
            {
                Movimientos = movimientos.Skip((pagina - 1) * porPagina).Take(porPagina).ToList(),
                VerMas = pagina * porPagina < movimientos.Count
            };
        }

        public async Task<GetDetalleMovimientoFinanciacionResponse> GetDetalleFinanciacion(GetDetalleMovimientoFinanciacionRequest request)
        {
            await PreExecute();
            // Ignores the request and returns the last simulated operation.
            return new GetDetalleMovimientoFinanciacionResponse { DetalleOperacionFinanciacion = ultimaFinanciacion };
        }

        public async Task<GetDetalleFinanciacionResponse> GetDetalleFinanciacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            await PreExecute();
            // The id is not compared with the stored operation's id, so any id returns the last
            // simulation.
            return new GetDetalleFinanciacionResponse { DetalleOperacionFinanciacion = ultimaFinanciacion };
        }
    }
}
