/*
 * Demo implementation of the fund service for fund documents and pending or settled movements,
 * returning fixed data instead of contacting any backend. Every method follows one pattern: build
 * a canned response, await the inherited PreExecute, then return the response. Document methods
 * decode the same DemoConstants.FicheroDemoBase64 payload and differ only in the response type and
 * the file name. Movement methods fill lists with hard-coded entries whose dates are computed from
 * the local clock at call time. No method reads its arguments, so every request gets the same
 * content.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
    {
        /// <summary>
        /// Ignores the request and always returns the demo file named DEMO_JustificanteFondos.pdf;
        /// the Refit Query attribute mirrors the interface signature and plays no part when this
        /// class is called directly.
        /// </summary>
        public async Task<GetJustificanteResponse> ObtenerJustificante([Query] GetJustificanteRequest request)
        {
            // The response is built before PreExecute runs, so if the demo Base64 constant were
            // malformed, Convert.FromBase64String would throw FormatException before PreExecute is
            // reached.
            var response = new GetJustificanteResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "DEMO_JustificanteFondos.pdf",
            };
            // Awaited after the response is built and before it is returned, so whatever the base
            // class does here happens on every demo call, including its delay or exception if it
            // has one.
            await PreExecute();
            // Task.FromResult wraps a value that is already computed, so awaiting it only returns
            // the response built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// idOperacion is never read; any Guid, including Guid.Empty, yields the same payload under
        /// a different file name.
        /// </summary>
        public async Task<ObtenerJustificanteAnulacionTraspasoExternoFondoResponse> ObtenerJustificanteAnulacionTraspasoExterno(Guid idOperacion)
        {
            var response = new ObtenerJustificanteAnulacionTraspasoExternoFondoResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "DEMO_JustificanteAnulacionTraspasoExterno.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The AliasAs attribute only keeps the signature in line with the Refit contract; the
        /// value itself is unused.
        /// </summary>
        public async Task<ObtenerJustificanteTraspasoExternoResponse> ObtenerJustificanteTraspasoExternoFondo([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerJustificanteTraspasoExternoResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "DEMO_JustificanteTraspasoExternoFondos.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns exactly two pending movements no matter which account or request is passed,
        /// which makes it handy for testing list rendering with a buy and a sell.
        /// </summary>
        public async Task<GetMovimientosPendientesSaldoFondoResponse> ObtenerMovimientosPendientesSaldoFondo(string idCuentaFondo, GetMovimientosPendientesSaldoFondoRequest request)
        {
            var response = new GetMovimientosPendientesSaldoFondoResponse()
            {
                Movimientos =
                [
                    new OperacionesPendientesDto()
                    {
                        // Both entries share the account, ISIN, destination fund and
                        // ParticipacionesSolicitudTraspaso of 13, and leave IdFondo, IdMovimiento
                        // and IsinDestino empty. They differ in Importe (109 vs 200), valued
                        // amount (1201 vs 1300), short name and Operacion (Compra vs Venta).
                        // FechaOrden is always one day before FechaOperacion, both taken from the
                        // local clock when the method runs.
                        Cuenta = "1111111111111111",
                        FechaOperacion = DateTime.Now,
                        FechaOrden = DateTime.Now.AddDays(-1),
                        IdFondo = "",
                        IdMovimiento = "",
                        Importe = 109,
                        ImporteValoradoParticipacionesSolicitudTraspaso = 1201,
                        Isin = "ES0147642039",
                        IsinDestino = "",
                        NombreAbreviado = "FPD",
                        NombreFondo = "Fondo Pendiente DEMO 1",
                        NombreFondoDestino = "Fondo Destino DEMO",
                        NombreFondoDestinoOrigenEnTraspasoAbreviado = "FDD",
                        Operacion = "Compra",
                        ParticipacionesSolicitudTraspaso = 13,
                        SimboloMoneda = "€"
                    },
                    new OperacionesPendientesDto()
                    {
                        Cuenta = "1111111111111111",
                        FechaOperacion = DateTime.Now,
                        FechaOrden = DateTime.Now.AddDays(-1),
                        IdFondo = "",
                        IdMovimiento = "",
                        Importe = 200,
                        ImporteValoradoParticipacionesSolicitudTraspaso = 1300,
                        Isin = "ES0147642039",
                        IsinDestino = "",
                        NombreAbreviado = "JKS",
                        NombreFondo = "Fondo Pendiente DEMO 2",
                        NombreFondoDestino = "Fondo Destino DEMO",
                        NombreFondoDestinoOrigenEnTraspasoAbreviado = "FDD",
                        Operacion = "Venta",
                        ParticipacionesSolicitudTraspaso = 13,
                        SimboloMoneda = "€"
                    }
                ]
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Ignores idFondo, so a null value and a specific fund both return the same two entries.
        /// </summary>
        public async Task<GetMovimientosFondosResponse> ObtenerMovimientosSaldoFondo(string idCuentaFondo, string? idFondo = null)
        {
            var response = new GetMovimientosFondosResponse()
            {
                Movimientos =
                [
                    new MovimientoSaldoFondosDto
                    {
                        // The two movements are identical field for field, so a consumer that
                        // deduplicates or keys by content would show only one. Amounts are fixed
                        // decimals, for example Importe 500, Saldo 80 and NumeroParticipaciones
                        // 100, and they are not derived from one another. FechaAdquisicion and
                        // FechaValor are one day before FechaOperacion.
                        CodigoValor = "01",
                        Comision = decimal.Zero,
                        Cuenta = "03000003000323000",
                        FechaAdquisicion = DateTime.Now.AddDays(-1),
                        FechaOperacion = DateTime.Now,
                        FechaValor = DateTime.Now.AddDays(-1),
                        FechaValorLiquidativo = DateTime.Now,
                        Importe = new(500),
                        ImporteAdquisicion = new (100),
                        ImporteParticipacion = new (50),
                        ISIN = "ES0147642039",
                        MaximoReembolso = new (30),
                        NombreFondo = "FONDO DEMO",
                        NumeroParticipaciones = new (100),
                        Retencion = new(30),
                        Saldo = new (80),
                        SaldoParticipaciones = new (30),
                        TipoOperacion = "Compras",
                        ValorLiquidativo = new (20)
                    },
                    new MovimientoSaldoFondosDto
                    {
                        CodigoValor = "01",
                        Comision = decimal.Zero,
                        Cuenta = "03000003000323000",
                        FechaAdquisicion = DateTime.Now.AddDays(-1),
                        FechaOperacion = DateTime.Now,
                        FechaValor = DateTime.Now.AddDays(-1),
                        FechaValorLiquidativo = DateTime.Now,
                        Importe = new(500),
                        ImporteAdquisicion = new (100),
                        ImporteParticipacion = new (50),
                        ISIN = "ES0147642039",
                        MaximoReembolso = new (30),
                        NombreFondo = "FONDO DEMO",
                        NumeroParticipaciones = new (100),
                        Retencion = new(30),
                        Saldo = new (80),
                        SaldoParticipaciones = new (30),
                        TipoOperacion = "Compras",
                        ValorLiquidativo = new (20)
                    }
                 ]
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Document responses use Documento and NombreDocumento rather than the Justificante and
        /// Nombre properties of the receipt methods above; the bytes are the same demo file.
        /// </summary>
        public async Task<ObtenerOrdenDocumentoAnulacionCompraFondoResponse> ObtenerOrdenDocumentoAnulacionCompraFondo([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerOrdenDocumentoAnulacionCompraFondoResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_OrdenDocumentoAnulacionCompraFondo.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same demo bytes as every other document method; only the returned file name
        /// distinguishes this cancellation order.
        /// </summary>
        public async Task<ObtenerOrdenDocumentoAnulacionTraspasoFondoResponse> ObtenerOrdenDocumentoAnulacionTraspasoFondo(Guid idOperacion)
        {
            var response = new ObtenerOrdenDocumentoAnulacionTraspasoFondoResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_OrdenDocumentoAnulacionTraspasoFondo.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Ignores idOperacion and returns the shared demo file as
        /// DEMO_OrdenDocumentoCompraFondo.pdf.
        /// </summary>
        public async Task<ObtenerOrdenDocumentoCompraFondoResponse> ObtenerOrdenDocumentoCompraFondo(Guid idOperacion)
        {
            var response = new ObtenerOrdenDocumentoCompraFondoResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_OrdenDocumentoCompraFondo.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the shared demo file named DEMO_OrdenDocumentoTraspasoExternoFondo.pdf; the
        /// alias only matches the contract.
        /// </summary>
        public async Task<ObtenerOrdenDocumentoTraspasoExternoFondoResponse> ObtenerOrdenDocumentoTraspasoExternoFondo([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerOrdenDocumentoTraspasoExternoFondoResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_OrdenDocumentoTraspasoExternoFondo.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Last of the order-document methods. Each call decodes the Base64 constant again, so
        /// callers get a separate byte array and can modify it without affecting later calls.
        /// </summary>
        public async Task<ObtenerOrdenDocumentoTraspasoFondoResponse> ObtenerOrdenDocumentoTraspasoFondo(Guid idOperacion)
        {
            var response = new ObtenerOrdenDocumentoTraspasoFondoResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_OrdenDocumentoTraspasoFondo.pdf",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
