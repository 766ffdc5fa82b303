/*
 * Serves the loan-contracting contract with fixed demo data instead of a remote call. Every method
 * builds a fresh response object, awaits PreExecute from BaseServiceDemo, and returns that object.
 * The five document downloads decode the same base-64 constant from DemoConstants and differ only
 * in the file name they report. The two scoring methods return identical client limits, product
 * limits and interest tranches. SimularPrestamo is the only method whose result depends on its
 * input. No state is kept between calls, so the methods can be called in any order, and repeated
 * calls give equal results apart from values read from the clock.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Contratacion;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Implements IPrestamosIberService with canned values and no fields. The Refit attributes on
    /// the parameters belong to the interface's HTTP mapping; here the parameters are accepted, and
    /// all of them except SimularPrestamo's request go unread.
    /// </summary>
    public class PrestamosIberServiceDemo : BaseServiceDemo, IPrestamosIberService
    {
        /// <summary>
        /// Ignores idPrestamo, so any value, including null, yields the same document. The bytes
        /// come from decoding DemoConstants.FicheroDemoBase64 on every call, so each caller gets
        /// its own array. If the constant were not valid base 64, Convert.FromBase64String would
        /// throw FormatException here, before PreExecute runs.
        /// </summary>
        public async Task<DescargarBorradorSeguroResponse> DescargarBorradorSeguro([Query] string idPrestamo)
        {
            DescargarBorradorSeguroResponse response = new DescargarBorradorSeguroResponse()
            {
                Data = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                FileName = "DEMO_Borrador_Seguro",
            };

            // The response is already fully built, and PreExecute has no reference to this local.
            // It therefore cannot alter what is returned; it can only delay the result or throw
            // instead of returning it.
            await PreExecute();

            // Task.FromResult wraps a value that already exists, so this await completes at once
            // and just yields response.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same steps as DescargarBorradorSeguro, with the same decoded bytes; only FileName
        /// differs.
        /// </summary>
        public async Task<DescargarContractualPrestamoResponse> DescargarContractualPrestamo([Query] string idPrestamo)
        {
            DescargarContractualPrestamoResponse response = new DescargarContractualPrestamoResponse()
            {
                Data = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                FileName = "DEMO_Contractual_Prestamo",
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same bytes as the other downloads; the caller can tell this document apart only by
        /// FileName.
        /// </summary>
        public async Task<DescargarContractualSeguroResponse> DescargarContractualSeguro([Query] string idPrestamo)
        {
            DescargarContractualSeguroResponse response = new DescargarContractualSeguroResponse()
            {
                Data = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                FileName = "DEMO_Contractual_Seguro",
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same bytes as the other downloads; idPrestamo is not read, and FileName is the only
        /// field that varies.
        /// </summary>
        public async Task<DescargarPrecontractualPrestamoResponse> DescargarPrecontractualPrestamo([Query] string idPrestamo)
        {
            DescargarPrecontractualPrestamoResponse response = new DescargarPrecontractualPrestamoResponse()
            {
                Data = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                FileName = "DEMO_Precontractual_Prestamo",
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same decoding and ordering as the other four downloads, so a decode failure surfaces
        /// before PreExecute.
        /// </summary>
        public async Task<DescargarPrecontractualSeguroResponse> DescargarPrecontractualSeguro([Query] string idPrestamo)
        {
            DescargarPrecontractualSeguroResponse response = new DescargarPrecontractualSeguroResponse()
            {
                Data = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                FileName = "DEMO_Precontractual_Seguro",
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reports a successful, already-signed finalization whatever the request holds: Error and
        /// PendienteFirma are false, and MostrarContrato is true. FechaPrimeraCuota is one calendar
        /// month after the moment of the call, and FechaUltimaCuota is twelve years after it, so
        /// two calls return different dates. AddMonths clamps to the end of the target month, so a
        /// call on the 31st of a month gives the last day of the next month.
        /// </summary>
        public async Task<FinalizarPrestamoResponse> FinalizarPrestamo([Body] FinalizarOperacionRequest request)
        {
            FinalizarPrestamoResponse response = new FinalizarPrestamoResponse()
            {
                CodigoReferenciaJustificante = "123",
                CuentaPrestamo = "11111111110111111111",
                CuentaSeguro = "11111111110111111111",
                Error = false,
                FechaPrimeraCuota = DateTime.Now.AddMonths(1),
                FechaUltimaCuota = DateTime.Now.AddYears(12),
                Mensaje = "",
                MostrarContrato = true,
                NombreOficina = "Oficina Demo 123",
                NumeroExpediente = "123",
                PendienteFirma = false,
                Titulo = "Prestamo Demo",
                NumeroOperacion = "00000000-aaaa-0000-aaaa-000000000000",
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reports that both the insurance and the pre-contract documentation were generated. The
        /// request is not read, and no document content is returned.
        /// </summary>
        public async Task<GenerarDocumentacionPrecontractualResponse> GenerarDocumentacionPrecontractual([Body] GenerarDocumentacionPrecontractualRequest request)
        {
            GenerarDocumentacionPrecontractualResponse response = new GenerarDocumentacionPrecontractualResponse()
            {
                ErrorGeneracionSeguro = false,
                ErrorGeneracionPrecontrato = false,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a fixed signing URL with Error false and an empty Mensaje; nothing in the
        /// request affects the result.
        /// </summary>
        public async Task<IniciarPrestamoResponse> IniciarPrestamo([Body] IniciarPrestamoRequest request)
        {
            IniciarPrestamoResponse response = new IniciarPrestamoResponse()
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = "",
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always accepts the application. Status is Aceptado and RejectedReasons is null, so a
        /// caller reading the reasons gets null, not an empty list.
        /// </summary>
        public async Task<ObtenerScoringResponse> ObtenerScoring(ObtenerScoringRequest request)
        {
            ObtenerScoringResponse response = new ObtenerScoringResponse()
            {
                Status = StatusExpediente.Aceptado,
                RejectedReasons = null,
                Cliente = new ClienteDto()
                {
                    ConsumoTotal = 60000,
                    ConsumoTotalDispuesto = 260000,
                    CuotaDisponible = 20000,
                    RiesgoTelefonico = "51673.09",
                },
                Producto = new ProductoDto()
                    {
                        DuracionMaximaOperacion = 96,
                        ImporteMinimoOperacion = 150,
                        ImporteMaximoOperacion = 27000,
                        ImporteMaximoCliente = 12000,
                    },
                Tramos = new List<TramoDto>
                    {
                        new TramoDto
                        {
                            // Two tranches split the amount range with no gap for whole amounts.
                            // The first covers 100 to 10000 at TipoInteres 8 with DuracionMinima
                            // 3, and the second covers 10001 to 27000 at 9 with DuracionMinima 9.
                            // An amount of 12000 therefore falls in the second tranche. Both
                            // tranches share ClaveProducto and differ in AmpliacionClaveProducto.
                            AmpliacionClaveProducto = "56",
                            ClaveProducto = "1234",
                            ComisionAmortizacion = 1,
                            ComisionApertura = 0,
                            ComisionCancelacion = 2,
                            ComisionReclamacion = new List<ComisionReclamacionDto>
                            {
                                new ComisionReclamacionDto
                                {
                                    // Claim-fee bands by amount: 0–1000 charges 15, 1001–2000
                                    // charges 20, 2001–3000 charges 30, and 3001–27000 charges 35.
                                    // For example, an amount of 2500 falls in the third band and
                                    // gets 30.
                                    Comision = 15,
                                    ImporteDesde = 0,
                                    ImporteHasta = 1000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 20,
                                    ImporteDesde = 1001,
                                    ImporteHasta = 2000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 30,
                                    ImporteDesde = 2001,
                                    ImporteHasta = 3000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 35,
                                    ImporteDesde = 3001,
                                    ImporteHasta = 27000
                                }
                            },
                            DuracionMaxima = 96,
                            DuracionMinima = 3,
                            ImporteDesde = 100,
                            ImporteHasta = 10000,
                            TipoInteres = 8,
                            TipoInteresDemora = 10
                        },
                        new TramoDto
                        {
                            AmpliacionClaveProducto = "57",
                            ClaveProducto = "1234",
                            ComisionAmortizacion = 1,
                            ComisionApertura = 0,
                            ComisionCancelacion = 2,
                            ComisionReclamacion = new List<ComisionReclamacionDto>
                            {
                                new ComisionReclamacionDto
                                {
                                    // Same four bands as the first tranche, built as a separate
                                    // list instance, so changing one tranche's list does not touch
                                    // the other.
                                    Comision = 15,
                                    ImporteDesde = 0,
                                    ImporteHasta = 1000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 20,
                                    ImporteDesde = 1001,
                                    ImporteHasta = 2000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 30,
                                    ImporteDesde = 2001,
                                    ImporteHasta = 3000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 35,
                                    ImporteDesde = 3001,
                                    ImporteHasta = 27000
                                }
                            },
                            DuracionMaxima = 96,
                            DuracionMinima = 9,
                            ImporteDesde = 10001,
                            ImporteHasta = 27000,
                            TipoInteres = 9,
                            TipoInteresDemora = 8
                        }
                    },
                Limites = "Importe mínimo 150€.",
                Informacion = "Tipo de interés a mostrar en la simulación, sin comisiones de apertura, amortización anticipada o cancelación.",
            };

            // The whole object graph, including both tranche lists, is created anew on each call.
            // Changes a caller makes to the returned lists therefore do not reach later calls.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same Cliente, Producto and Tramos values as ObtenerScoring. It reports the
        /// outcome through Rejected false and an empty RejectedMessage instead of a status enum. It
        /// takes no request, so its result never varies, and changing the demo figures means
        /// editing both methods.
        /// </summary>
        public async Task<ObtenerScoringAplazarMovimientoResponse> ObtenerScoringAplazarMovimiento()
        {
            ObtenerScoringAplazarMovimientoResponse response = new ObtenerScoringAplazarMovimientoResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                Cliente = new ClienteDto()
                {
                    ConsumoTotal = 60000,
                    ConsumoTotalDispuesto = 260000,
                    CuotaDisponible = 20000,
                    RiesgoTelefonico = "51673.09",
                },
                Producto = new ProductoDto()
                {
                    DuracionMaximaOperacion = 96,
                    ImporteMinimoOperacion = 150,
                    ImporteMaximoOperacion = 27000,
                    ImporteMaximoCliente = 12000,
                },
                Tramos = new List<TramoDto>
                    {
                        new TramoDto
                        {
                            // Tranche values match ObtenerScoring entry for entry, including the
                            // split at 10000/10001.
                            AmpliacionClaveProducto = "56",
                            ClaveProducto = "1234",
                            ComisionAmortizacion = 1,
                            ComisionApertura = 0,
                            ComisionCancelacion = 2,
                            ComisionReclamacion = new List<ComisionReclamacionDto>
                            {
                                new ComisionReclamacionDto
                                {
                                    // Same claim-fee bands as in ObtenerScoring: 15, 20, 30 and 35
                                    // over the same amount ranges.
                                    Comision = 15,
                                    ImporteDesde = 0,
                                    ImporteHasta = 1000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 20,
                                    ImporteDesde = 1001,
                                    ImporteHasta = 2000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 30,
                                    ImporteDesde = 2001,
                                    ImporteHasta = 3000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 35,
                                    ImporteDesde = 3001,
                                    ImporteHasta = 27000
                                }
                            },
                            DuracionMaxima = 96,
                            DuracionMinima = 3,
                            ImporteDesde = 100,
                            ImporteHasta = 10000,
                            TipoInteres = 8,
                            TipoInteresDemora = 10
                        },
                        new TramoDto
                        {
                            AmpliacionClaveProducto = "57",
                            ClaveProducto = "1234",
                            ComisionAmortizacion = 1,
                            ComisionApertura = 0,
                            ComisionCancelacion = 2,
                            ComisionReclamacion = new List<ComisionReclamacionDto>
                            {
                                new ComisionReclamacionDto
                                {
                                    // Second tranche again repeats the four bands of the first.
                                    Comision = 15,
                                    ImporteDesde = 0,
                                    ImporteHasta = 1000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 20,
                                    ImporteDesde = 1001,
                                    ImporteHasta = 2000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 30,
                                    ImporteDesde = 2001,
                                    ImporteHasta = 3000
                                },
                                new ComisionReclamacionDto
                                {
                                    Comision = 35,
                                    ImporteDesde = 3001,
                                    ImporteHasta = 27000
                                }
                            },
                            DuracionMaxima = 96,
                            DuracionMinima = 9,
                            ImporteDesde = 10001,
                            ImporteHasta = 27000,
                            TipoInteres = 9,
                            TipoInteresDemora = 8
                        }
                    },
                Limites = "Importe mínimo 150€.",
                Informacion = "Tipo de interés a mostrar en la simulación, sin comisiones de apertura, amortización anticipada o cancelación.",
            };

            // As elsewhere, the response is complete before PreExecute and is returned unchanged
            // afterwards.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reports the signature registration as ENVIADO, while the pre-contract signature itself
        /// stays PENDIENTE with participants NO_IDENTIFICADOS. Both parts carry identifier 123 and
        /// timestamp 1000 as plain strings, and the request is not read.
        /// </summary>
        public async Task<RegistrarFirmaPrecontratoPrestamoResponse> RegistrarFirmaPrecontratoPrestamo([Body] RegistrarFirmaPrecontratoPrestamoRequest request)
        {
            RegistrarFirmaPrecontratoPrestamoResponse response = new RegistrarFirmaPrecontratoPrestamoResponse()
            {
                RegistroFirma = new RegistroFirmaDto()
                {
                    EstadoFirmaDocumento = EstadoFirmaDocumentoEnum.ENVIADO,
                    IdentificadorDocumento = "123",
                    TimestampRegistro = "1000"
                },
                FirmaPrecontrato = new FirmaPrecontratoDto()
                {
                    EstadoFirmaDocumento = EstadoFirmaDocumentoEnum.PENDIENTE,
                    EstadoFirmaInterviniente = EstadoFirmaIntervinientesEnum.NO_IDENTIFICADOS,
                    IdentificadorDocumento = "123",
                    TimestampFirma = "1000"
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Copies Importe, Plazo and TipoInteres from the request and derives the amounts from a
        /// flat 1.07 multiplier; Tae stays fixed at 7 whatever the input. For Importe 1000 and
        /// Plazo 10, the plain simulation has Total 1070 and CuotaMensual 107. The insured one adds
        /// 14 to each installment, giving CuotaMensual 121 and Total 10 × 121 = 1210. A null
        /// request throws NullReferenceException, and Plazo 0 makes the decimal division throw
        /// DivideByZeroException, both before PreExecute runs.
        /// </summary>
        public async Task<SimularPrestamoResponse> SimularPrestamo([Body] SimularPrestamoRequest request)
        {
            // Both simulations share one IdSimulacion and one account. The insured Total equals
            // Importe × 1.07 + 14 × Plazo, up to decimal rounding of the intermediate quotient.
            SimularPrestamoResponse response = new SimularPrestamoResponse()
            {
                SimulacionSinSeguro = new DatosSimulacionDto()
                {
                    CuentaIbanAsociada = "11111111110111111111",
                    CuotaMensual = request.Importe * 1.07m / request.Plazo,
                    IdSimulacion = "ac8f8236-79a9-4063-9596-876a860c525f",
                    Importe = request.Importe,
                    Plazos = request.Plazo,
                    Tae = 7,
                    TipoInteres = request.TipoInteres,
                    Total = request.Importe * 1.07m,
                },
                ErrorConSeguro = false,
                ErrorSinSeguro = false,
                SimulacionConSeguro = new DatosSimulacionConSeguroDto()
                {
                    CuentaIbanAsociada = "11111111110111111111",
                    CuotaMensual = request.Importe * 1.07m / request.Plazo + 14,
                    IdSimulacion = "ac8f8236-79a9-4063-9596-876a860c525f",
                    Importe = request.Importe,
                    Plazos = request.Plazo,
                    Seguro = new DatosContractualesDto()
                    {
                        Coberturas = new List<CoberturaDto>
                        {
                            new CoberturaDto()
                            {
                                // A single fixed coverage. The premium figures below are constants
                                // and are not linked to the 14 added to each insured installment.
                                Descripcion = "Cobertura Seguro DEMO",
                                Valor = 1000
                            }
                        },
                        FormaPago = FormaPagoEnum.TOTAL,
                        PrimaParcial = 100,
                        PrimaTotal = 1002,
                    },
                    Tae = 7,
                    TipoInteres = request.TipoInteres,
                    Total = request.Plazo * (request.Importe * 1.07m / request.Plazo + 14),
                },
                MensajeErrorConSeguro = "No ha podido simular seguro",
                MensajeErrorSinSeguro = "",
            };

            // Any exception from the arithmetic above has already been thrown, so PreExecute only
            // runs for inputs that could be simulated.
            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
