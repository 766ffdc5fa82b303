/*
 * Implements IAmortizacionPrestamosService in memory. Each method builds a response from constant
 * figures and times relative to DateTime.Now, awaits the inherited PreExecute once, and returns
 * that same object. Requests and operation ids passed in do not shape the results, except in
 * ConsultaOperacionesFiltradas, which copies the first account and the first loan from its
 * request. Where a method sets Rejected or Error, it sets it to false with an empty message. The
 * receipt methods decode the Base64 constant in DemoConstants into bytes. The class declares no
 * fields of its own, so the methods can be called in any order, and each call returns a newly
 * built object with a new Guid wherever IdOperacion is set.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Inherits PreExecute from BaseServiceDemo. Every method below awaits it exactly once, after
    /// building its response and before returning it.
    /// </summary>
    public class AmortizacionPrestamosServiceDemo: BaseServiceDemo , IAmortizacionPrestamosService
    {

        /// <summary>
        /// Returns a partial-prepayment detail built from the constants below. The same figures
        /// come back for any idOperacion, and the IdOperacion inside the detail is a new Guid, so
        /// it will not match the id that was passed in.
        /// </summary>
        public async Task<ConsultaDetalleAmortizacionParcialV2Response> ConsultaDetalleAmortizacionParcialV2([AliasAs("idOperacion")] Guid idOperacion)
        {
            // These int locals feed the detail's properties directly and nothing combines them.
            // Changing importe from 100, for example, leaves SaldoActual at 9950 and
            // SaldoPosterior at 9900.
            int uno = 1;
            int dos = 2;
            int tres = 3;
            int importe = 100;
            int importeResultante = 10000;
            int nuevaCuota = 95;
            int saldoActual = 9950;
            int saldoPosterior = 9900;
            int totalCargo = 120;
            int valorMercadoPrestamo = 50;
            int interesesPeriodo = 20;
            // consultaDetalleAmortizacionParcialV2Response2 and the later response variable both
            // refer to this same object, so the DatosDetalle assigned through the second name is
            // what the caller receives.
            ConsultaDetalleAmortizacionParcialV2Response consultaDetalleAmortizacionParcialV2Response = new ConsultaDetalleAmortizacionParcialV2Response();
            ConsultaDetalleAmortizacionParcialV2Response consultaDetalleAmortizacionParcialV2Response2 = consultaDetalleAmortizacionParcialV2Response;
            // Each date below reads DateTime.Now separately, so FechaOperacion,
            // FechaPrestamoPeriodoVariable and FechaValor can differ by a few ticks even though
            // all are two days back. FechaVencimiento uses AddYears(5), which turns 29 February
            // into 28 February when the target year is not a leap year.
            consultaDetalleAmortizacionParcialV2Response2.DatosDetalle = new DetalleOperacionAmortizacionAnticipada
            {
                BaseCalculo = default(decimal),
                Comision = uno,
                ComisionAmortizacionAnticipadaVariable = dos,
                ComisionCancelacion = tres,
                ComisionCancelacionAnticipada = dos,
                ComisionCancelacionAnticipadaVariable = dos,
                Creador = "Nombre Creador Demo",
                CuentaCargo = "ES1212345678901234567890",
                Diferencial = dos,
                FechaOperacion = DateTime.Now.AddDays(-2.0),
                FechaPrestamoPeriodoVariable = DateTime.Now.AddDays(-2.0),
                FechaValor = DateTime.Now.AddDays(-2.0),
                FechaVencimiento = DateTime.Now.AddYears(5),
                Firma = new DatosFirma
                {
                    DatosFirmantes = new List<Firmante>
                    {
                        new Firmante
                        {
                            // FechaFirma is the current time, so the only signer appears to have
                            // signed at the moment of the call, about two days after
                            // FechaOperacion.
                            FechaFirma = DateTime.Now,
                            Firmado = true,
                            IdFirmante = "IdFirmante",
                            Ip = "100.98.2.3"
                        }
                    }
                },
                IdOperacion = Guid.NewGuid(),
                Importe = importe,
                ImporteResultante = importeResultante,
                Intereses = dos,
                IrsProximaVersion = "IrsProximaVersonDemo",
                Modalidad = TipoAmortizacion.Parcial,
                NuevaCuota = nuevaCuota,
                NumeroOperacion = "12345",
                NumeroPrestamo = "123456789012",
                PerdidaFinanciera = dos,
                SaldoActual = saldoActual,
                SaldoPosterior = saldoPosterior,
                Situacion = EstadoOperacionAmortizacion.Ejecutada,
                Titular = "Nombre Titular Demo",
                TotalCargo = totalCargo,
                ValorMercadoPrestamo = valorMercadoPrestamo,
                Vencimientos = new List<Vencimiento>
                {
                    new Vencimiento
                    {
                        // The only Vencimiento mixes decimal literals (20m, 2m and so on) with
                        // interesesPeriodo 20. Its FechaVencimiento reads the clock again, so it
                        // matches the detail's FechaVencimiento only to within the ticks between
                        // the two reads.
                        AmortizacionPeriodo = 20m,
                        FechaVencimiento = DateTime.Now.AddYears(5),
                        InteresesPeriodo = interesesPeriodo,
                        SaldoPendiente = 2m,
                        SubvencionAmortizacion = 10m,
                        SubvencionIntereses = 30m,
                        TipoInteres = 3m
                    }
                }
            };
            // response is a third name for the object built above; no copy is made.
            ConsultaDetalleAmortizacionParcialV2Response response = consultaDetalleAmortizacionParcialV2Response;
            // PreExecute runs after the response and its DateTime.Now values are built, so any
            // delay it adds does not show in those timestamps. Any exception it throws reaches the
            // caller instead of the response.
            await PreExecute();
            // Task.FromResult wraps the built object in a completed task, so awaiting it returns
            // that same instance at once.
            return await Task.FromResult(response);
        }
               

        /// <summary>
        /// Mirrors the partial detail but builds a DetalleOperacionCancelacionAnticipada from the
        /// same constants, with no Vencimientos assignment. The passed idOperacion again plays no
        /// part, and IdOperacion is a new Guid.
        /// </summary>
        public async Task<ConsultaDetalleAmortizacionTotalV2Response> ConsultaDetalleAmortizacionTotalV2([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Same figures as the partial detail without interesesPeriodo, which only fed the
            // partial detail's Vencimiento row.
            int uno = 1;
            int dos = 2;
            int tres = 3;
            int importe = 100;
            int importeResultante = 10000;
            int nuevaCuota = 95;
            int saldoActual = 9950;
            int saldoPosterior = 9900;
            int totalCargo = 120;
            int valorMercadoPrestamo = 50;
            ConsultaDetalleAmortizacionTotalV2Response consultaDetalleAmortizacionTotalV2Response = new ConsultaDetalleAmortizacionTotalV2Response();
            // A second name for the same response, so setting DatosDetalle through it sets it on
            // the object that is returned.
            ConsultaDetalleAmortizacionTotalV2Response consultaDetalleAmortizacionTotalV2Response2 = consultaDetalleAmortizacionTotalV2Response;
            consultaDetalleAmortizacionTotalV2Response2.DatosDetalle = new DetalleOperacionCancelacionAnticipada
            {
                BaseCalculo = default(decimal),
                Comision = uno,
                ComisionAmortizacionAnticipadaVariable = dos,
                ComisionCancelacion = tres,
                ComisionCancelacionAnticipada = dos,
                ComisionCancelacionAnticipadaVariable = dos,
                Creador = "Nombre Creador Demo",
                CuentaCargo = "ES1212345678901234567890",
                Diferencial = dos,
                FechaOperacion = DateTime.Now.AddDays(-2.0),
                FechaPrestamoPeriodoVariable = DateTime.Now.AddDays(-2.0),
                FechaValor = DateTime.Now.AddDays(-2.0),
                FechaVencimiento = DateTime.Now.AddYears(5),
                Firma = new DatosFirma
                {
                    DatosFirmantes = new List<Firmante>
                    {
                        new Firmante
                        {
                            // The signer timestamp is taken from the clock at build time, as in
                            // the partial detail.
                            FechaFirma = DateTime.Now,
                            Firmado = true,
                            IdFirmante = "IdFirmante",
                            Ip = "100.98.2.3"
                        }
                    }
                },
                IdOperacion = Guid.NewGuid(),
                Importe = importe,
                ImporteResultante = importeResultante,
                Intereses = dos,
                IrsProximaVersion = "IrsProximaVersonDemo",
                Modalidad = TipoAmortizacion.Parcial,
                NuevaCuota = nuevaCuota,
                NumeroOperacion = "12345",
                NumeroPrestamo = "123456789012",
                PerdidaFinanciera = dos,
                SaldoActual = saldoActual,
                SaldoPosterior = saldoPosterior,
                Situacion = EstadoOperacionAmortizacion.Ejecutada,
                Titular = "Nombre Titular Demo",
                TotalCargo = totalCargo,
                ValorMercadoPrestamo = valorMercadoPrestamo
            };
            // The same object again under the name that is returned.
            ConsultaDetalleAmortizacionTotalV2Response response = consultaDetalleAmortizacionTotalV2Response;
            // Awaited after the detail is built, so its timestamps are already fixed when
            // PreExecute runs.
            await PreExecute();
            return await Task.FromResult(response);
        }
               

        /// <summary>
        /// Returns a single operation whose CuentaOrigen and PrestamoDestino are the first entries
        /// of request.Cuentas and request.Prestamos. Every other field is fixed, with IdOperacion
        /// set to Guid.Empty and Importe to 1000.
        /// </summary>
        public async Task<ConsultaOperacionesAmortizacionResponse> ConsultaOperacionesFiltradas([Body] ConsultaOperacionesAmortizacionRequest request)
        {
            ConsultaOperacionesAmortizacionResponse consultaOperacionesAmortizacionResponse = new ConsultaOperacionesAmortizacionResponse()
            {
                OperacionesAmortizacion = new List<OperacionAmortizacion>
                {
                    new OperacionAmortizacion
                    {
                        // FirstOrDefault gives the element type's default when the list is empty
                        // and throws ArgumentNullException when Cuentas is null. A null request
                        // fails with NullReferenceException before the list is built.
                        CuentaOrigen = request.Cuentas.FirstOrDefault(),
                        EstadoOperacion = EstadoOperacionAmortizacion.Ejecutada,
                        FechaOperacion = DateTime.Now,
                        IdOperacion = Guid.Empty,
                        Importe = new decimal(1000),
                        IsFirmaUsuarioPendiente = false,
                        PrestamoDestino = request.Prestamos.FirstOrDefault()
                    }
                }
            };
            // Alias of the object built above; PreExecute is awaited before it is returned.
            ConsultaOperacionesAmortizacionResponse response = consultaOperacionesAmortizacionResponse;
            await PreExecute();
            return await Task.FromResult(response);
        }
               
        /// <summary>
        /// Describes a loan's situation with fixed figures whatever the request holds. Nothing is
        /// calculated, though the dates are placed relative to the current time.
        /// </summary>
        public async Task<ConsultaSituacionPrestamoResponse> ConsultaSituacionPrestamo([Body] ConsultaSituacionPrestamoRequest request)
        {

            // FechaConcesion is 12 months back and FechaCancelacionActual 12 months ahead, which
            // lines up with DuracionMeses 24 and DuracionResidual 12 (12 + 12 = 24). No code keeps
            // these values in step if one of them is edited.
            ConsultaSituacionPrestamoResponse consultaSituacionPrestamoResponse = new ConsultaSituacionPrestamoResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                CapitalPorEntregar = new decimal(1000),
                CapitalVencido = new decimal(1200),
                ClaseOperacion = ClaseOperacion.Cancelacion,
                ComisionReclamacion = decimal.One,
                Diferencial = new decimal(2),
                DistincionPrestamosEntregas = TipoDistincionPrestamosEntregas.Desembolsos,
                DuracionMeses = 24,
                DuracionResidual = 12,
                FechaCancelacionActual = DateTime.Now.AddMonths(12),
                FechaConcesion = DateTime.Now.AddMonths(-12),
                FechaPrimeraAmortizacion = DateTime.Now.AddDays(-30),
                FechaProximaAmortizacion = DateTime.Now.AddDays(38),
                FechaProximoCambio = DateTime.Now.AddDays(34),
                FechaProximoCambio2 = DateTime.Now.AddDays(45),
                FechaProximoPagoInteres = DateTime.Now.AddDays(12),
                HayCuotasImpagadas = false,
                ImporteProximaAmortizacion = new decimal(1111),
                ImporteProximoPagoInteres = new decimal(12),
                IncrementoCuota = new decimal(3),
                IndicadorAdelanto = string.Empty,
                IndicadorFiadores = false,
                IndicadorLimiteVigente = string.Empty,
                IndicadorMantDatAdelAnter = false,
                IndicadorMoratoria = false,
                IndicadorPrestamoOCreditoRapido = string.Empty,
                IndicadorTipoPrestamo = string.Empty,
                IndiceReferencia = string.Empty,
                InteresesDemora = new decimal(4),
                InteresesVencidos = new decimal(5),
                Intervinientes = new List<ConsultaSituacionPrestamoResponse.AgrIntervinientes>
                {
                    new ConsultaSituacionPrestamoResponse.AgrIntervinientes
                    {
                        // The only participant has empty identity fields and a
                        // PorcentajeParticipacion of 100, so this one entry holds the whole share.
                        CondicionesTitularidad = string.Empty,
                        Dni = string.Empty,
                        Nombre = string.Empty,
                        PorcentajeParticipacion = new decimal(100),
                        TipoRelacion = string.Empty
                    }
                },
                Limite0 = new decimal(2000),
                Limite1 = new decimal(1000),
                Message = string.Empty,
                ModalidadIntereses = ModalidadIntereses.Fijo,
                ModalidadPago = string.Empty,
                Saldo = new decimal(1110),
                SaldoResidual = new decimal(1112),
                SaldoTeorico = new decimal(1113),
                TipoInteres = new decimal(20),
                TipoPrestamo = string.Empty
            };
            // Same instance as above, returned once PreExecute completes.
            ConsultaSituacionPrestamoResponse response = consultaSituacionPrestamoResponse;
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Completes a partial-prepayment signature by returning Rejected false with an empty
        /// RejectedMessage for any request, so callers always take their success path.
        /// </summary>
        public async Task<FinalizarFirmaAmortizacionParcialResponse> FinalizarParcial([Body] FinalizarFirmaAmortizacionParcialRequest request)
        {
            FinalizarFirmaAmortizacionParcialResponse response = new FinalizarFirmaAmortizacionParcialResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Works like FinalizarParcial for a total cancellation: Rejected is false and
        /// RejectedMessage empty, whatever the request holds.
        /// </summary>
        public async Task<FinalizarFirmaAmortizacionTotalResponse> FinalizarTotal([Body] FinalizarFirmaAmortizacionTotalRequest request)
        {
            FinalizarFirmaAmortizacionTotalResponse response = new FinalizarFirmaAmortizacionTotalResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Decodes DemoConstants.FicheroDemoBase64 into a new byte array on each call. If that
        /// constant were not valid Base64, Convert.FromBase64String would throw FormatException
        /// here, before PreExecute runs.
        /// </summary>
        public async Task<GetJustificanteAmortizacionParcialResponse> GetJustificanteAmortizacionParcial([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetJustificanteAmortizacionParcialResponse response = new GetJustificanteAmortizacionParcialResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same decoded bytes as the first receipt method, wrapped in the V2 response
        /// type.
        /// </summary>
        public async Task<GetJustificanteAmortizacionParcialV2Response> GetJustificanteAmortizacionParcialV2([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetJustificanteAmortizacionParcialV2Response response = new GetJustificanteAmortizacionParcialV2Response()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
            await PreExecute();
            return await Task.FromResult(response);
        }        

        /// <summary>
        /// Returns a GetJustificanteAmortizacionParcialResponse carrying the same decoded bytes as
        /// the partial receipts, so callers get identical content for either kind of operation.
        /// </summary>
        public async Task<GetJustificanteAmortizacionParcialResponse> GetJustificanteAmortizacionTotal([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetJustificanteAmortizacionParcialResponse response = new GetJustificanteAmortizacionParcialResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// V2 total receipt. It decodes the same constant, so its bytes equal those of every other
        /// receipt method.
        /// </summary>
        public async Task<GetJustificanteAmortizacionTotalV2Response> GetJustificanteAmortizacionTotalV2([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetJustificanteAmortizacionTotalV2Response response = new GetJustificanteAmortizacionTotalV2Response()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
            await PreExecute();
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Starts a partial operation by returning Error false, an empty Mensaje and a fixed
        /// signing URL, whatever idOperacion is.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarParcial([AliasAs("idOperacion")] Guid idOperacion)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same fields and the same signing URL as IniciarParcial, so a caller cannot
        /// tell the two starts apart by their response.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarTotal([AliasAs("idOperacion")] Guid idOperacion)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Simulates a partial prepayment without reading the request. The response holds three
        /// identical Vencimiento rows, a new IdOperacion and fixed amounts such as NuevaCuota 345
        /// and SaldoPosterior 765.
        /// </summary>
        public async Task<SimularAmortizacionParcialPrestamoResponse> SimularParcial([Body] SimularAmortizacionParcialPrestamoRequest request)
        {
            // interesesPeriodo 2 is shared by all three rows of CuadroAmortizacion.
            int interesesPeriodo = 2;
            SimularAmortizacionParcialPrestamoResponse response = new SimularAmortizacionParcialPrestamoResponse()
            {
                ComisionCompensacionPorAmortizacion = decimal.One,
                RejectedMessage = string.Empty,
                ComisionRiesgoTipoInteres = new decimal(2),
                CuadroAmortizacion = new List<Vencimiento>
                {
                    new Vencimiento
                    {
                        // Each row reads DateTime.Now itself, so the three FechaVencimiento values
                        // all lie 30 days ahead but may differ by ticks.
                        AmortizacionPeriodo = decimal.One,
                        FechaVencimiento = DateTime.Now.AddDays(30.0),
                        InteresesPeriodo = interesesPeriodo,
                        SaldoPendiente = new decimal(365),
                        SubvencionAmortizacion = new decimal(21),
                        SubvencionIntereses = new decimal(3),
                        TipoInteres = new decimal(4)
                    },
                    new Vencimiento
                    {
                        AmortizacionPeriodo = decimal.One,
                        FechaVencimiento = DateTime.Now.AddDays(30.0),
                        InteresesPeriodo = interesesPeriodo,
                        SaldoPendiente = new decimal(365),
                        SubvencionAmortizacion = new decimal(21),
                        SubvencionIntereses = new decimal(3),
                        TipoInteres = new decimal(4)
                    },
                    new Vencimiento
                    {
                        AmortizacionPeriodo = decimal.One,
                        FechaVencimiento = DateTime.Now.AddDays(30.0),
                        InteresesPeriodo = interesesPeriodo,
                        SaldoPendiente = new decimal(365),
                        SubvencionAmortizacion = new decimal(21),
                        SubvencionIntereses = new decimal(3),
                        TipoInteres = new decimal(4)
                    }
                },
                IdOperacion = Guid.NewGuid(),
                IndicadorComisionOCompensacion = IndicadorComisionOCompensacion.GeneraCompensacion,
                NuevaCuota = new decimal(345),
                NuevaFechaCancelacion = DateTime.Now.AddDays(-45.0),
                Rejected = false,
                SaldoPosterior = new decimal(765),
                Aviso = true
            };
            // Awaited after the simulation is built. NuevaFechaCancelacion, set 45 days back, and
            // the row dates are already fixed by then.
            await PreExecute();
            return await Task.FromResult(response);
        }
               

        /// <summary>
        /// V2 of the partial simulation with the same figures, fed from int locals and returned
        /// under Vencimientos instead of CuadroAmortizacion.
        /// </summary>
        public async Task<SimularAmortizacionParcialPrestamoV2Response> SimularParcialV2([Body] SimularAmortizacionParcialPrestamoV2Request request)
        {
            // dos sets both ComisionRiesgoTipoInteres and every row's InteresesPeriodo, so
            // changing it moves both values.
            int comisionCompensacion = 1;
            int dos = 2;
            int nuevaCuota = 345;
            int saldoPosterior = 765;
            SimularAmortizacionParcialPrestamoV2Response response = new SimularAmortizacionParcialPrestamoV2Response()
            {
                ComisionCompensacionPorAmortizacion = comisionCompensacion,
                RejectedMessage = string.Empty,
                ComisionRiesgoTipoInteres = dos,
                Vencimientos = new List<Vencimiento>
                {
                    new Vencimiento
                    {
                        // The rows match those of the V1 simulation one for one, including the
                        // separate clock read for each FechaVencimiento.
                        AmortizacionPeriodo = decimal.One,
                        FechaVencimiento = DateTime.Now.AddDays(30.0),
                        InteresesPeriodo = dos,
                        SaldoPendiente = new decimal(365),
                        SubvencionAmortizacion = new decimal(21),
                        SubvencionIntereses = new decimal(3),
                        TipoInteres = new decimal(4)
                    },
                    new Vencimiento
                    {
                        AmortizacionPeriodo = decimal.One,
                        FechaVencimiento = DateTime.Now.AddDays(30.0),
                        InteresesPeriodo = dos,
                        SaldoPendiente = new decimal(365),
                        SubvencionAmortizacion = new decimal(21),
                        SubvencionIntereses = new decimal(3),
                        TipoInteres = new decimal(4)
                    },
                    new Vencimiento
                    {
                        AmortizacionPeriodo = decimal.One,
                        FechaVencimiento = DateTime.Now.AddDays(30.0),
                        InteresesPeriodo = dos,
                        SaldoPendiente = new decimal(365),
                        SubvencionAmortizacion = new decimal(21),
                        SubvencionIntereses = new decimal(3),
                        TipoInteres = new decimal(4)
                    }
                },
                IdOperacion = Guid.NewGuid(),
                IndicadorComisionOCompensacion = IndicadorComisionOCompensacion.GeneraCompensacion,
                NuevaCuota = nuevaCuota,
                NuevaFechaCancelacion = DateTime.Now.AddDays(-45.0),
                Rejected = false,
                SaldoPosterior = saldoPosterior,
                Aviso = true
            };
            // Awaited once the simulated schedule is built, before the response is returned.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Simulates a full cancellation with fixed charges (ComisionCancelacion 3,
        /// ComisionRiesgoTipoInteres 2, InteresesCorridos 1), Aviso true and a new IdOperacion on
        /// each call.
        /// </summary>
        public async Task<SimularAmortizacionTotalResponse> SimularTotal([Body] SimularAmortizacionTotalRequest request)
        {
            SimularAmortizacionTotalResponse response = new SimularAmortizacionTotalResponse()
            {
                Rejected = false,
                ComisionCancelacion = new decimal(3),
                ComisionRiesgoTipoInteres = new decimal(2),
                InteresesCorridos = decimal.One,
                IdOperacion = Guid.NewGuid(),
                Aviso = true,
                RejectedMessage = string.Empty,
            };
            // Awaited after the simulation is built; an exception from PreExecute replaces the
            // response.
            await PreExecute();
            return await Task.FromResult(response);
        }
               

        /// <summary>
        /// V2 of the total simulation: the same three amounts, taken from int locals, and again a
        /// new IdOperacion on each call.
        /// </summary>
        public async Task<SimularAmortizacionTotalV2Response> SimularTotalV2([Body] SimularAmortizacionTotalV2Request request)
        {
            // These ints go straight into the response; none of them is computed from the request.
            int comisionCancelacion = 3;
            int comisionRiesgoTipoInteres = 2;
            int interesesCorridos = 1;
            SimularAmortizacionTotalV2Response response = new SimularAmortizacionTotalV2Response()
            {
                Rejected = false,
                ComisionCancelacion = comisionCancelacion,
                ComisionRiesgoTipoInteres = comisionRiesgoTipoInteres,
                InteresesCorridos = interesesCorridos,
                IdOperacion = Guid.NewGuid(),
                Aviso = true,
                RejectedMessage = string.Empty,
            };
            // Awaited last, as in every other method of the class.
            await PreExecute();
            return await Task.FromResult(response);
        }

    }
}
