/*
 * Serves fixed sample data for employment pension plan queries through
 * IPlanesEmpleoConsultasService, so callers of that interface get fully populated responses
 * without any backend call. Every method follows the same order: build the response from literals
 * and offsets of DateTime.Now, await the inherited PreExecute, then return that object. No method
 * reads its arguments and nothing is stored between calls. Each call therefore returns a new
 * object whose literals are always the same, but whose timestamps and Guid values are taken anew.
 * The Refit parameter attributes have no effect inside these method bodies.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Gets PreExecute from BaseServiceDemo and declares no fields of its own, so each method's
    /// result depends only on the clock and on Guid.NewGuid.
    /// </summary>
    public class PlanesEmpleoConsultasServiceDemo : BaseServiceDemo, IPlanesEmpleoConsultasService
    {
        /// <summary>
        /// Returns one plan situation with fixed amounts. idCuentaPlanes and idPlan are never read,
        /// so any value, including null, gives the same figures.
        /// </summary>
        public async Task<DetalleSituacionPlanResponse> DetalleSituacionPlan([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [AliasAs("idPlan")] string idPlan)
        {
            // The two dates are read from the clock when the object is built. For a call on day D
            // at 12:00, FechaPrimeraAportacion is D minus 30 days at 12:00 and
            // FechaSituacionActual is D at 12:00. Saldo, Participaciones and the valuation figures
            // are separate literals and are not derived from one another.
            DetalleSituacionPlanResponse response = new DetalleSituacionPlanResponse
            {
                Nombre = "Plan Demo",
                Beneficiarios = "Beneficiario Demo",
                Cuenta = "ES1212121212121212",
                FechaPrimeraAportacion = DateTime.Now.AddDays(-30),
                FechaSituacionActual = DateTime.Now,
                ImportePlanSistematico = 100,
                Participaciones = 10,
                Participaciones31Dic2006 = 8,
                Participaciones31Dic2015 = 9,
                Saldo = 1001,
                TextoPlanSistematico = "",
                ValoracionParticipaciones31Dic2006 = 101,
                ValoracionParticipaciones31Dic2015 = 102,
                ValorLiquidativo = 103,
                VariacionAnioEnCurso = 104,
            };

            // Runs after the response is built, so the timestamps above come from before
            // PreExecute and do not include any time it takes. If it throws, the exception reaches
            // the caller through the returned task and the built response is dropped.
            await PreExecute();

            // Task.FromResult gives a task that has already completed, so this await finishes at
            // once and ConfigureAwait(false) changes nothing here. The caller gets the same object
            // built above.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// idCuenta is never read, so every account id returns the same account detail.
        /// </summary>
        public async Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes([AliasAs("idCuenta")] string idCuenta)
        {
            // FechaApertura uses AddMonths(-6), which clamps the day to the length of the target
            // month. A call on the 31st therefore lands on the last day of a shorter month six
            // months back, not in the month after it.
            GetDetalleCuentaPlanesResponse response = new GetDetalleCuentaPlanesResponse
            {
                CondicionesDisposicion = "Sin condiciones",
                CuentaAsociadaAbonos = "ES1212121212121212",
                CuentaAsociadaCargos = "ES1212121212121212",
                FechaApertura = DateTime.Now.AddMonths(-6),
                Intervinientes = new List<Interviniente>
                {
                    new Interviniente
                    {
                        // The list holds one Interviniente with PorcentajeParticipacion 100, so
                        // that single holder has the whole share. Clalf, NumeroInterviniente and
                        // TipoInterviniente are kept as literal values.
                        Clalf = "12345678987654321",
                        IndicadorDomicilio = 1,
                        IndicadorReceptorCorrespondencia = true,
                        Nombre = "Nombre Demo",
                        NumeroInterviniente = 1,
                        PorcentajeParticipacion = 100,
                        TipoInterviniente = "T"
                    }
                },
                Moneda = "",
                VentanaCorrespondencia = new List<RegistroCorrespondenciaDto>
                {
                    new RegistroCorrespondenciaDto
                    {
                        // The three entries are returned in list order, one text line each, so a
                        // consumer that prints them in sequence gets name, street and town lines
                        // in that order.
                        VentanaCorrespondencia = "Nombre Demo"
                    },
                    new RegistroCorrespondenciaDto
                    {
                        VentanaCorrespondencia = "Calle Demo, 1"
                    },
                    new RegistroCorrespondenciaDto
                    {
                        VentanaCorrespondencia = "12345 VillaDemo"
                    }
                }
            };

            // Same order as in DetalleSituacionPlan: the response is complete before PreExecute is
            // awaited.
            await PreExecute();

            // Returns the object built above, unchanged.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// esPlanPension and informacionRentabilidad are ignored, so both plans and their
        /// RentabilidadTramos come back whatever flags are passed.
        /// </summary>
        public async Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanesEmpleo([AliasAs("idCuenta")] string idCuenta, [Query] bool esPlanPension, [Query] bool informacionRentabilidad)
        {
            // SaldoCuenta (12000) is a literal and is not summed from the plans' Saldo values
            // (12000 + 600 = 12600). The holder's Edad of 40 agrees with FechaNacimiento, which is
            // DateTime.Now.AddYears(-40).
            GetSituacionCuentaPlanesResponse response = new GetSituacionCuentaPlanesResponse
            {
                SituacionCuenta = new PlanesCuentaDto
                {
                    DatosCuenta = new DatosCuentaDto
                    {
                        AportacionMaximaAnual = 10000,
                        ContingenciaCubierta = TipoContingenciaCubiertaEnum.Jubilacion,
                        Cuenta = "98765432109876543210",
                        CuentaAsociada = "12345678901234567890",
                        SaldoCuenta = 12000,
                        Situacion = TipoSituacionPlanEnum.Activo,
                        Titular = new TitularDto
                        {
                            Clalf = "123456789",
                            Edad = 40,
                            FechaNacimiento = DateTime.Now.AddYears(-40),
                            TipoParticipe = TipoParticipeEnum.Participe,
                            Titular = "Persona Demo"
                        }
                    },
                    DatosPlanes = new List<DatosPlanesDto>
                    {
                        new DatosPlanesDto
                        {
                            // The first plan has no periodic contribution
                            // (TieneAportacionPeriodica false) and its FechaProvision is the
                            // moment of the call.
                            Activo = true,
                            ContingenciaCubierta = "Contigencia Cubierta",
                            AportacionesAnioActual = 1000,
                            DatosExtra = new DatosExtraPlan
                            {
                                NombreAbreviado = "PLAN",
                                RentabilidadTramos = new List<EjerciciosResponseDto>
                                {
                                    new EjerciciosResponseDto
                                    {
                                        // Period dates are day/month/year strings, not DateTime
                                        // values. In this plan the periods are listed newest
                                        // first, 2021 then 2020, and both are marked Vigente.
                                        FechaFinEjercicio = "31/12/2021",
                                        FechaInicioEjercicio = "01/01/2021",
                                        Rentabilidad = 10,
                                        Tipo = TipoEjercicioResponseEnum.Vigente
                                    },
                                    new EjerciciosResponseDto
                                    {
                                        FechaFinEjercicio = "31/12/2020",
                                        FechaInicioEjercicio = "01/01/2020",
                                        Rentabilidad = 9,
                                        Tipo = TipoEjercicioResponseEnum.Vigente
                                    }
                                }
                            },
                            FechaProvision = DateTime.Now,
                            IndicadorAportacion = true,
                            IndicadorPrestacion = true,
                            NombrePlan = "Plan empleo",
                            Plan = "Plan",
                            PrestacionAnioActual = 500,
                            ProvisionMatematica = 1000,
                            Saldo = 12000,
                            TieneAportacionPeriodica = false
                        },
                        new DatosPlanesDto
                        {
                            Activo = true,
                            ContingenciaCubierta = "Contigencia Cubierta 2",
                            AportacionesAnioActual = 2000,
                            DatosExtra = new DatosExtraPlan
                            {
                                NombreAbreviado = "PLAN 2",
                                RentabilidadTramos = new List<EjerciciosResponseDto>
                                {
                                    new EjerciciosResponseDto
                                    {
                                        // Here the periods run oldest first, 2022 then 2023, and
                                        // only the last is EnCurso, so the two plans use opposite
                                        // orderings. This plan's FechaProvision is two days after
                                        // the call.
                                        FechaFinEjercicio = "31/12/2022",
                                        FechaInicioEjercicio = "01/01/2022",
                                        Rentabilidad = 7,
                                        Tipo = TipoEjercicioResponseEnum.Vigente
                                    },
                                    new EjerciciosResponseDto
                                    {
                                        FechaFinEjercicio = "31/12/2023",
                                        FechaInicioEjercicio = "01/01/2023",
                                        Rentabilidad = 11,
                                        Tipo = TipoEjercicioResponseEnum.EnCurso
                                    }
                                }
                            },
                            FechaProvision = DateTime.Now.AddDays(2),
                            IndicadorAportacion = true,
                            IndicadorPrestacion = true,
                            NombrePlan = "Plan empleo demo 2",
                            Plan = "Plan demo 2",
                            PrestacionAnioActual = 300,
                            ProvisionMatematica = 700,
                            Saldo = 600,
                            TieneAportacionPeriodica = true
                        }
                    }
                }
            };

            // Same order as the other methods: build the response, await PreExecute, then return.
            await PreExecute();

            // Returns the nested response object without copying it.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// plan and the nullable fecha are ignored, so filtering by plan or date never changes the
        /// two movements returned.
        /// </summary>
        public async Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlanEmpleo([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [Query] string plan, [Query] DateTime? fecha)
        {
            // These three locals feed both movements, so NumeroParticipacionesMovimiento (10),
            // SaldoParticipacionesMovimiento (8) and ValorLiquidativoMovimiento (101) are equal in
            // each entry.
            int numeroParticipacionesMovimiento = 10;
            int saldoParticipacionesMovimiento = 8;
            int valorLiquidativoMovimiento = 101;
            // The two movements share every field except ImporteMovimiento (100 versus -10) and
            // TipoOperacionMovimiento, so a list shows one positive and one negative amount.
            ListadoMovimientosPlanResponse response = new ListadoMovimientosPlanResponse
            {
                Movimientos = new List<MovimientoPlanDto>
                {
                    new MovimientoPlanDto
                    {
                        // Dates are relative to the call: operation at now minus 20 days, value
                        // date at minus 19, liquidation value at minus 18. Each DateTime.Now is
                        // read separately, so each date also carries the time that passed between
                        // those reads. ValorLiquidativoPlan is the decimal literal 10.56.
                        ClalfTitular = "1234",
                        ComisionMovimiento = 1,
                        CuentaAsociada = "ES1212121212121212",
                        FechaOperacionMovimiento = DateTime.Now.AddDays(-20),
                        FechaValorLiquidativoPlan = DateTime.Now.AddDays(-18),
                        FechaValorMovimiento = DateTime.Now.AddDays(-19),
                        ImporteMovimiento = 100,
                        NombrePlan = "Plan Demo",
                        NombreTitular = "Titular Demo",
                        NumeroParticipacionesMovimiento = numeroParticipacionesMovimiento,
                        ParticipacionesPlan31Diciembre2006 = 9,
                        RetencionMovimiento = 2,
                        SaldoParticipacionesMovimiento = saldoParticipacionesMovimiento,
                        SaldoParticipacionesPlan = 11,
                        SaldoPlan = 1001,
                        TipoOperacionMovimiento = "APORTACION",
                        ValorLiquidativoMovimiento = valorLiquidativoMovimiento,
                        ValorLiquidativoPlan = 10.56M,
                    },
                    new MovimientoPlanDto
                    {
                        ClalfTitular = "1234",
                        ComisionMovimiento = 1,
                        CuentaAsociada = "ES1212121212121212",
                        FechaOperacionMovimiento = DateTime.Now.AddDays(-20),
                        FechaValorLiquidativoPlan = DateTime.Now.AddDays(-18),
                        FechaValorMovimiento = DateTime.Now.AddDays(-19),
                        ImporteMovimiento = -10,
                        NombrePlan = "Plan Demo",
                        NombreTitular = "Titular Demo",
                        NumeroParticipacionesMovimiento = numeroParticipacionesMovimiento,
                        ParticipacionesPlan31Diciembre2006 = 9,
                        RetencionMovimiento = 2,
                        SaldoParticipacionesMovimiento = saldoParticipacionesMovimiento,
                        SaldoParticipacionesPlan = 11,
                        SaldoPlan = 1001,
                        TipoOperacionMovimiento = "RETR.APORT.",
                        ValorLiquidativoMovimiento = valorLiquidativoMovimiento,
                        ValorLiquidativoPlan = 10.56M,
                    }
                }
            };

            // Same order as above: the movements exist before PreExecute runs.
            await PreExecute();

            // Returns the built list response unchanged.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// idOperacion is never read, and the result carries its own new IdOperacion, so the
        /// returned id does not match the one requested.
        /// </summary>
        public async Task<ObtenerOrdenAnulacionPlanEmpleoResponse> ObtenerOrdenAnulacionAportacionPlanEmpleo([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Marked TipoAccion.Anulacion over a Suscripcion operation, with Estado Realizada.
            // FirmasAceptadas (2) equals the number of names in Firmantes. FechaOperacion,
            // FechaOrden and FechaValorLiquidativo each read the clock separately. IdOperacion is
            // a new Guid written as a string.
            ObtenerOrdenAnulacionPlanEmpleoResponse response = new ObtenerOrdenAnulacionPlanEmpleoResponse
            {
                AnulacionPlanEmpleo = new AnulacionAportacionPlanEmpleoResponseDto
                {
                    Cuenta = "987654321901234567890",
                    Estado = EstadosOperacionesPlanesEmpleo.Realizada,
                    FechaOperacion = DateTime.Now,
                    FechaOrden = DateTime.Now,
                    FechaValorLiquidativo = DateTime.Now,
                    Firmantes = new List<string>
                    {
                        "Firmante1Demo",
                        "Firmante2Demo"
                    },
                    FirmasAceptadas = 2,
                    IdOperacion = Guid.NewGuid().ToString(),
                    Importe = 200,
                    MensajeError = "",
                    NombreOrdenante = "Nombre ordenante demo",
                    NombrePlan = "Nombre plan demo",
                    NumeroPlan = "54321",
                    TipoAccion = TipoAccion.Anulacion,
                    TipoOperacion = TipoOperacionPlanEmpleo.Suscripcion,
                    Titular = "TitularDemo"

                },
                RejectedMessage = string.Empty,
                Rejected = false
            };
            
            // Awaited only after the cancellation order is fully built.
            await PreExecute();
            
            // Returns the cancellation order built above.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// As with the cancellation lookup, the idOperacion argument does not affect the result,
        /// including the freshly generated IdOperacion.
        /// </summary>
        public async Task<ObtenerOrdenAportacionPlanEmpleoResponse> ObtenerOrdenAportacionPlanEmpleo([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Same shape as the cancellation response, but with TipoAccion.Firmada,
            // NumeroParticipaciones 1 and its own Cuenta and NumeroPlan literals. Rejected is
            // false and RejectedMessage is empty.
            ObtenerOrdenAportacionPlanEmpleoResponse response = new ObtenerOrdenAportacionPlanEmpleoResponse
            {
                AportacionPlanEmpleo = new AportacionPlanEmpleoResponseDto
                {
                    Cuenta = "12345678901234567890",
                    Estado = EstadosOperacionesPlanesEmpleo.Realizada,
                    FechaOperacion = DateTime.Now,
                    FechaOrden = DateTime.Now,
                    FechaValorLiquidativo = DateTime.Now,
                    Firmantes = new List<string>
                    {
                        "Firmante1Demo",
                        "Firmante2Demo"
                    },
                    FirmasAceptadas = 2,
                    IdOperacion = Guid.NewGuid().ToString(),
                    Importe = 200,
                    MensajeError = "",
                    NombreOrdenante = "Nombre ordenante demo",
                    NombrePlan = "Nombre plan demo",
                    NumeroParticipaciones = 1,
                    NumeroPlan = "12345",
                    TipoAccion = TipoAccion.Firmada,
                    TipoOperacion = TipoOperacionPlanEmpleo.Suscripcion,
                    Titular = "TitularDemo"
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Awaited after the response is complete, as in the other methods.
            await PreExecute();

            // Returns the contribution order built above.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// request is never read, so any filter, or a null request, yields the same two orders.
        /// </summary>
        public async Task<ObtenerOrdenesPlanesEmpleoResponse> ObtenerOrdenesPlanesEmpleo([Query] ObtenerOrdenesPlanesEmpleoRequest request)
        {
            // One local supplies Importe, so both orders carry 200.
            int importe = 200;

            // The two orders differ only in their numbered demo strings and in their IdOperacion
            // Guids. Both are Realizada and Firmada, with no user signature pending.
            ObtenerOrdenesPlanesEmpleoResponse response = new ObtenerOrdenesPlanesEmpleoResponse
            {
                Ordenes = new List<OrdenesPlanEmpleoDto>
                {
                    new OrdenesPlanEmpleoDto
                    {
                        // IdOperacion is a Guid value here, while the single-order methods return
                        // it as a string. PermiteAnulacion is true and AnulacionFinalizada is
                        // false, so each order reads as still open to cancellation.
                        AnulacionFinalizada = false,
                        Contrato = "ContratoDemo1",
                        Estado = EstadosOperacionesPlanesEmpleo.Realizada,
                        FechaOperacion = DateTime.Now,
                        IsFirmaUsuarioPendiente = false,
                        IdOperacion = Guid.NewGuid(),
                        IdPlanDestino = "IdPlanDestinoDemo1",
                        Importe = importe,
                        NombrePlanDestino = "NombrePlanDestinoDemo1",
                        PermiteAnulacion = true,
                        TipoAccion = TipoAccion.Firmada,
                        TipoOperacion = TipoOperacionPlanEmpleo.Suscripcion,
                        TipoOperacionFirma = "TipoOperacionFirma1"
                    },
                    new OrdenesPlanEmpleoDto
                    {
                        AnulacionFinalizada = false,
                        Contrato = "ContratoDemo2",
                        Estado = EstadosOperacionesPlanesEmpleo.Realizada,
                        FechaOperacion = DateTime.Now,
                        IsFirmaUsuarioPendiente = false,
                        IdOperacion = Guid.NewGuid(),
                        IdPlanDestino = "IdPlanDestinoDemo2",
                        Importe = importe,
                        NombrePlanDestino = "NombrePlanDestinoDemo2",
                        PermiteAnulacion = true,
                        TipoAccion = TipoAccion.Firmada,
                        TipoOperacion = TipoOperacionPlanEmpleo.Suscripcion,
                        TipoOperacionFirma = "TipoOperacionFirma2"
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };


            // PreExecute runs after the order list is built.
            await PreExecute();

            // Returns the order list response unchanged.
            return await Task.FromResult(response).ConfigureAwait(false);
        }

        /// <summary>
        /// request is ignored, and the same two plans are returned for every query.
        /// </summary>
        public async Task<ObtenerPlanesEmpleoResponse> ObtenerPlanesEmpleo([Query] ObtenerPlanesEmpleoRequest request)
        {
            // The two plans differ only in their numbered strings. Both have
            // ImporteValorLiquidativo 200 and PlanTalvotixPension true.
            ObtenerPlanesEmpleoResponse response = new ObtenerPlanesEmpleoResponse
            {
                PlanesEmpleo = new List<PlanEmpleoResponseDto>
                {
                    new PlanEmpleoResponseDto
                    {
                        // FechaCotizacion, FechaInicioPlan and FechaValorLiquidativo each read
                        // DateTime.Now separately, so all three hold the call time.
                        CodigoPlan = "CodigoPlanDemo1",
                        FechaCotizacion = DateTime.Now,
                        FechaInicioPlan = DateTime.Now,
                        FechaValorLiquidativo = DateTime.Now,
                        ImporteValorLiquidativo = 200,
                        MercadoFinanciero = "MercadoFinancieroDemo1",
                        MercadoGeografico = "MercadoGeograficoDemo1",
                        Nombre = "NombreDemo1",
                        NombreAbreviado = "NombreAbreviadoDemo1",
                        PlanTalvotixPension = true,
                        RentabilidadTramos = new List<EjerciciosPlanEmpleoResponseDto>
                        {
                            new EjerciciosPlanEmpleoResponseDto
                            {
                                // These date strings have no leading zeros, unlike the two-digit
                                // day/month strings in GetSituacionCuentaPlanesEmpleo.
                                // Rentabilidad and Tipo are not set on this period.
                                FechaInicioEjercicio = "1/1/2022",
                                FechaFinEjercicio = "1/4/2022",
                            }
                        },
                        TipoPlan = "TipoPlanDemo1",
                    },
                    new PlanEmpleoResponseDto
                    {
                        CodigoPlan = "CodigoPlanDemo2",
                        FechaCotizacion = DateTime.Now,
                        FechaInicioPlan = DateTime.Now,
                        FechaValorLiquidativo = DateTime.Now,
                        ImporteValorLiquidativo = 200,
                        MercadoFinanciero = "MercadoFinancieroDemo2",
                        MercadoGeografico = "MercadoGeograficoDemo2",
                        Nombre = "NombreDemo2",
                        NombreAbreviado = "NombreAbreviadoDemo2",
                        PlanTalvotixPension = true,
                        RentabilidadTramos = new List<EjerciciosPlanEmpleoResponseDto>
                        {
                            new EjerciciosPlanEmpleoResponseDto
                            {
                                // This period is identical to the first plan's, so both plans
                                // report the same dates.
                                FechaInicioEjercicio = "1/1/2022",
                                FechaFinEjercicio = "1/4/2022",
                            }
                        },
                        TipoPlan = "TipoPlanDemo2",
                    }

                },
                Rejected = false,
                RejectedMessage = string.Empty,
            };


            // Same order as the other methods: build the response, then await PreExecute.
            await PreExecute();

            // Returns the plan list built above.
            return await Task.FromResult(response).ConfigureAwait(false);
        }
    }
}
