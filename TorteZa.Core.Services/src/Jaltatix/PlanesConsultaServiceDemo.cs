/*
 * Serves fixed, in-memory sample data for the plans service contract. Each method builds a
 * hard-coded response object, awaits PreExecute from the base class, and returns the object in a
 * completed task, without calling any remote system. Apart from InformacionPlan, which looks up
 * its codigoPlan argument in the lsPlanes field, no method reads its parameters, so every call
 * returns the same data whatever account, plan or request is passed. lsPlanes is the only state
 * shared between methods; GetListadoPlanes, GetListadoPlanesCuenta and InformacionPlan all draw
 * from it. Several identifiers and amounts repeat across methods, so the detail responses line up
 * with entries in the order list.
 */
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Implements IPlanesConsultaService on top of BaseServiceDemo. The only state it keeps is the
    /// lsPlanes list, which is created once for each instance; every other response is rebuilt on
    /// each call.
    /// </summary>
    public class PlanesConsultaServiceDemo : BaseServiceDemo, IPlanesConsultaService
    {
        /// <summary>
        ///Información de planes consulta
        /// </summary>
        public async System.Threading.Tasks.Task<GetInformacionPlanesResponse> GetInformacionPlanes([Query] GetInformacionPlanesRequest request){
			// The four plans here match the four lsPlanes entries in code, start date, value and
			// return sections, but they are rebuilt on every call, so DateTime.Now is read again
			// each time. Each plan carries seven RentabilidadTramos entries in a fixed order:
			// A1AÑO, ACUMULADA, CALENDARIO, CALENDARIO_10A, CALENDARIO_5A, CALENDARIO_3A and
			// ACTUAL. The first two use day/month/year start strings and the rest use bare years.
			// Neither the request nor its Refit [Query] attribute plays any part in the result.
			GetInformacionPlanesResponse response = new GetInformacionPlanesResponse
			{
				InformacionPlanes = new List<PlanResponseDto>
				{
					new PlanResponseDto
                    { 
						// FechaCotizacion and FechaValorLiquidativo fall one calendar month after
						// the current local time. AddMonths clamps to the last valid day, so a
						// call made on the 31st of a month that is followed by a 30-day month
						// yields the 30th. FechaInicioPlan is a fixed midnight value that does not
						// move with the clock.
						CodigoPlan = "0360000151", 
						FechaCotizacion = DateTime.Now.AddMonths(1), 
						FechaInicioPlan = new DateTime(1988, 12, 1), 
						FechaValorLiquidativo = DateTime.Now.AddMonths(1), 
						ImporteValorLiquidativo = 23.8m, 
						MercadoFinanciero = "Renta Fija 100%", 
						MercadoGeografico = "Zona Euro", 
						Nombre = "PIP1", 
						NombreAbreviado = "Plan Talvotix de Pensiones I Renta Fija", 
						PlanTalvotixPension = true, 
						RentabilidadTramos = new List<EjerciciosResponseDto>
						{
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2021", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.A1AÑO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/12/1988", Rentabilidad = 4.38f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2006", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2011", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2016", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2018", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2020", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.ACTUAL}
						}, 
						TipoPlan = "Renta fija"
					},
					new PlanResponseDto
                    { 
						CodigoPlan = "0360000249", 
						FechaCotizacion = DateTime.Now.AddMonths(1), 
						FechaInicioPlan = new DateTime(1996, 12, 1), 
						FechaValorLiquidativo = DateTime.Now.AddMonths(1), 
						ImporteValorLiquidativo = 8.13m, 
						MercadoFinanciero = "100% Mercado Monetario", 
						MercadoGeografico = "Zona Euro", 
						Nombre = "PIP2", 
						NombreAbreviado = "Plan Talvotix de Pensiones II Monetario", 
						PlanTalvotixPension = true, 
						RentabilidadTramos = new List<EjerciciosResponseDto>
						{
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.A1AÑO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "04/12/1996", Rentabilidad = 1.27f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.ACTUAL}
						}, 
						TipoPlan = "Monetario"
					},
					new PlanResponseDto{ CodigoPlan = "0360000347", FechaCotizacion = DateTime.Now.AddMonths(1), FechaInicioPlan = new DateTime(1997, 10, 1), FechaValorLiquidativo = DateTime.Now.AddMonths(1), ImporteValorLiquidativo = 12.87m, MercadoFinanciero = "Inversión en renta variable entre el 30% y el 50% del patrimonio del Fondo. Resto R.Fija", MercadoGeografico = "Mayoritariamente Europa", Nombre = "PIPFLEX3050", NombreAbreviado = "Plan Talvotix de Pensiones Flexible Europa 30/50", PlanTalvotixPension = true, RentabilidadTramos = new List<EjerciciosResponseDto>{
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.A1AÑO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/10/1997", Rentabilidad = 3.35f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.ACTUAL}
						}, TipoPlan = "Mixto de Renta Variable"},
					new PlanResponseDto{ CodigoPlan = "0360000445", FechaCotizacion = DateTime.Now.AddMonths(1), FechaInicioPlan = new DateTime(1998, 2, 25), FechaValorLiquidativo = DateTime.Now.AddMonths(1), ImporteValorLiquidativo = 12.58m, MercadoFinanciero = "Entre el 50% y el 100% del patrimonio del fondo en renta variable. Resto en Renta Fija.", MercadoGeografico = "Global", Nombre = "PIPAUDAZ", NombreAbreviado = "Plan Talvotix de Pensiones Gestión Audaz 50/100", PlanTalvotixPension = true, RentabilidadTramos = new List<EjerciciosResponseDto>{
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0.01f, Tipo = TipoEjercicioResponseEnum.A1AÑO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "15/02/1998", Rentabilidad = 3.31f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 4.62f, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 5.17f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 10.51f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
							new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 48.59f, Tipo = TipoEjercicioResponseEnum.ACTUAL}
						}, TipoPlan = "De gestión activa Mixto de Renta Variable"}
				}
			};
			        
			// PreExecute is awaited only after the response is fully built. If it throws or its
			// task faults, the exception surfaces through this method's task and the built
			// response is discarded.
			await PreExecute();
			// Task.FromResult wraps the object in a task that has already completed, so awaiting
			// it returns the same response reference at once. The net effect is the same as
			// returning response directly from this async method.
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		///Situacion cuenta planes
		/// </summary>
		public async System.Threading.Tasks.Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanes([AliasAs("idCuenta")] string idCuenta, [Query] bool esPlanPension,[Query] bool informacionRentabilidad){
			// All three parameters are ignored: the same account summary with two plans comes back
			// for any idCuenta and for either value of esPlanPension and informacionRentabilidad.
			// Edad is fixed at 30 while FechaNacimiento is exactly thirty years before now, so the
			// two agree on every call. On 29 February, AddYears(-30) always falls back to the
			// 28th, because the year thirty before a leap year is never a leap year itself.
			GetSituacionCuentaPlanesResponse response = new GetSituacionCuentaPlanesResponse
			{
				SituacionCuenta = new PlanesCuentaDto
				{
					DatosCuenta = new DatosCuentaDto
					{
						AportacionMaximaAnual = 1000,
						ContingenciaCubierta = TipoContingenciaCubiertaEnum.FALLECIMIENTO,
						Cuenta = "0360000111",
						CuentaAsociada = "0360000111",
						SaldoCuenta = 1000,
						Situacion = TipoSituacionPlanEnum.NORMAL,
						Titular = new TitularDto
						{
							Titular = "Titular Demo",
							Clalf = "12345678987654321",
							Edad = 30,
							FechaNacimiento = DateTime.Now.AddYears(-30),
							TipoParticipe = TipoParticipeEnum.CLIENTE
						}					
					},
					DatosPlanes = new List<DatosPlanesDto>
					{
						new DatosPlanesDto
						{
							// The two plans share an identical seven-entry RentabilidadTramos
							// list. They differ in NombreAbreviado ("PLAN" versus empty), Saldo
							// (1000 versus 500), NumeroParticipaciones (5 versus 10), how far back
							// FechaValorLiquidativo lies (one year versus two) and
							// PermiteAportacionExtraordinariaEmpleo, so each value of that flag
							// appears once.
							Activo = true,
							AportacionesAnioActual = 100,
							ContingenciaCubierta = "Contingencia",
							DatosExtra = new DatosExtraPlan
							{
								NombreAbreviado = "PLAN",
								RentabilidadTramos = new List<EjerciciosResponseDto>
								{
									new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0.01f, Tipo = TipoEjercicioResponseEnum.A1AÑO},
									new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "15/02/1998", Rentabilidad = 3.31f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 4.62f, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 5.17f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 10.51f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
									new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 48.59f, Tipo = TipoEjercicioResponseEnum.ACTUAL}
								}
							},
							FechaProvision = DateTime.Now,
							IndicadorAportacion = true,
							IndicadorPrestacion = true,
							NombrePlan = "Plan Empleo Demo",
							Plan = "PLAN EMPLEO DEMO",
							PrestacionAnioActual = 100,
							ProvisionMatematica = 101,
							Saldo = 1000,
							TieneAportacionPeriodica = false,
							FechaValorLiquidativo = DateTime.Now.AddYears(-1),
							NumeroParticipaciones = 5,
							PermiteAportacionExtraordinariaEmpleo = false
						},
						new DatosPlanesDto
						{
							Activo = true,
							AportacionesAnioActual = 100,
							ContingenciaCubierta = "Contingencia",
							DatosExtra = new DatosExtraPlan
							{
								NombreAbreviado = "",
								RentabilidadTramos = new List<EjerciciosResponseDto>
								{
									new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0.01f, Tipo = TipoEjercicioResponseEnum.A1AÑO},
									new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "15/02/1998", Rentabilidad = 3.31f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 4.62f, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 5.17f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
									new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 10.51f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
									new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 48.59f, Tipo = TipoEjercicioResponseEnum.ACTUAL}
								}
							},
							FechaProvision = DateTime.Now,
							IndicadorAportacion = true,
							IndicadorPrestacion = true,
							NombrePlan = "Plan Pensiones Demo",
							Plan = "PLAN PENSIONES DEMO",
							PrestacionAnioActual = 100,
							ProvisionMatematica = 101,
							Saldo = 500,
							TieneAportacionPeriodica = false,
							FechaValorLiquidativo = DateTime.Now.AddYears(-2),
							NumeroParticipaciones = 10,
							PermiteAportacionExtraordinariaEmpleo = true
						}
					}
				}
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		///Lista los planes del cliente
		/// </summary>
		public async System.Threading.Tasks.Task<GetListadoPlanesResponse> GetListadoPlanes(){
			
			// Hands the lsPlanes field to the response instead of building a new list. This
			// listing and GetListadoPlanesCuenta therefore report the same four plans, with dates
			// fixed when this instance was created rather than at call time.
			GetListadoPlanesResponse response = new GetListadoPlanesResponse { Planes = lsPlanes};
			        
			await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// idCuenta is not read; every account gets the same plans that GetListadoPlanes returns,
		/// from the same lsPlanes field.
		/// </summary>
		public async System.Threading.Tasks.Task<GetListadoPlanesResponse> GetListadoPlanesCuenta([AliasAs("idCuenta")] string idCuenta){
			
			GetListadoPlanesResponse response = new GetListadoPlanesResponse { Planes = lsPlanes};
			        
			await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// Plan catalogue shared by both listing methods and by InformacionPlan. As a field
		/// initializer it runs once, when the instance is constructed, so every
		/// DateTime.Now.AddMonths(1) below is frozen at that moment: an instance kept alive for
		/// weeks keeps reporting the dates computed at construction. Each item sets Activo and
		/// PlanCliente to true. Nombre holds the long plan name and NombreAbreviado holds the short
		/// code, such as PIP1.
		/// </summary>
		List<SituacionCuentaPlanesDto> lsPlanes = new List<SituacionCuentaPlanesDto>
		{
			new SituacionCuentaPlanesDto
				{
					// CodigoPlan is the key that InformacionPlan matches with ordinal,
					// case-sensitive string equality, so the four codes in this list are the only
					// values that lookup accepts. Casts such as (decimal)23.8 turn a double
					// literal into the same decimal value that the m-suffixed literals produce.
					Activo = true,
					CodigoPlan = "0360000151",
					FechaCotizacion = DateTime.Now.AddMonths(1),
					FechaInicioPlan = new DateTime(1988, 12, 1),
					FechaValorLiquidativo = DateTime.Now.AddMonths(1),
					ImporteValorLiquidativo = (decimal)23.8,
					MercadoFinanciero = "Renta Fija 100%",
					MercadoGeografico = "Zona Euro",
					Nombre = "Plan Talvotix de Pensiones I Renta Fija",
					NombreAbreviado = "PIP1",
					PlanCliente = true,
					PlanTalvotixPension = true,
					RentabilidadTramos = new List<EjerciciosResponseDto>
                    {
						new EjerciciosResponseDto { FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2021", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.A1AÑO },
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/12/1988", Rentabilidad = 4.38f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2006", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2011", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2016", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2020", FechaInicioEjercicio = "2018", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2020", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.ACTUAL}
					},
					TipoPlan = "Renta fija"
				},
			new SituacionCuentaPlanesDto
				{
					Activo = true,
					CodigoPlan = "0360000249",
					FechaCotizacion = DateTime.Now.AddMonths(1),
					FechaInicioPlan = new DateTime(1996, 12, 1), FechaValorLiquidativo = DateTime.Now.AddMonths(1),
					ImporteValorLiquidativo = (decimal)8.13,
					MercadoFinanciero = "100% Mercado Monetario",
					MercadoGeografico = "Zona Euro",
					Nombre = "Plan Talvotix de Pensiones II Monetario",
					NombreAbreviado = "PIP2",
					PlanCliente = true,
					PlanTalvotixPension = true,
					RentabilidadTramos = new List<EjerciciosResponseDto>
                    {
						new EjerciciosResponseDto { FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.A1AÑO },
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "04/12/1996", Rentabilidad = 1.27f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.ACTUAL}
					},
					TipoPlan = "Monetario"
				},
			new SituacionCuentaPlanesDto{ Activo = true, CodigoPlan = "0360000347", FechaCotizacion = DateTime.Now.AddMonths(1), FechaInicioPlan = new DateTime(1997, 10, 1), FechaValorLiquidativo = DateTime.Now.AddMonths(1), ImporteValorLiquidativo = 12.87m, MercadoFinanciero = "Inversión en renta variable entre el 30% y el 50% del patrimonio del Fondo. Resto R.Fija", MercadoGeografico = "Mayoritariamente Europa", Nombre = "Plan Talvotix de Pensiones Flexible Europa 30/50", NombreAbreviado = "PIPFLEX3050", PlanCliente = true, PlanTalvotixPension = true, RentabilidadTramos =  new List<EjerciciosResponseDto>
                    {
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.A1AÑO},
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/10/1997", Rentabilidad = 3.35f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.ACTUAL}
				}, TipoPlan = "Mixto de Renta Variable"},
			new SituacionCuentaPlanesDto{ Activo = true, CodigoPlan = "0360000445", FechaCotizacion = DateTime.Now.AddMonths(1), FechaInicioPlan = new DateTime(1998, 2, 25), FechaValorLiquidativo = DateTime.Now.AddMonths(1), ImporteValorLiquidativo = 12.58m, MercadoFinanciero = "Entre el 50% y el 100% del patrimonio del fondo en renta variable. Resto en Renta Fija.", MercadoGeografico = "Global", Nombre = "Plan Talvotix de Pensiones Gestión Audaz 50/100", NombreAbreviado = "PIPAUDAZ", PlanCliente = true, PlanTalvotixPension = true, RentabilidadTramos = new List<EjerciciosResponseDto>{
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "01/01/2020", Rentabilidad = 0.01f, Tipo = TipoEjercicioResponseEnum.A1AÑO},
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "15/02/1998", Rentabilidad = 3.31f, Tipo = TipoEjercicioResponseEnum.ACUMULADA},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2005", Rentabilidad = 4.62f, Tipo = TipoEjercicioResponseEnum.CALENDARIO},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2010", Rentabilidad = 5.17f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_10A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2015", Rentabilidad = 0, Tipo = TipoEjercicioResponseEnum.CALENDARIO_5A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "2019", FechaInicioEjercicio = "2017", Rentabilidad = 10.51f, Tipo = TipoEjercicioResponseEnum.CALENDARIO_3A},
						new EjerciciosResponseDto{ FechaFinEjercicio = "", FechaInicioEjercicio = "2019", Rentabilidad = 48.59f, Tipo = TipoEjercicioResponseEnum.ACTUAL}
					}, TipoPlan = "De gestión activa Mixto de Renta Variable"}
		};

        /// <summary>
        /// Returns the same two movements for any idCuentaPlanes, plan and fecha, including a null
        /// fecha. The movements share their balances (SaldoPlan 1001, SaldoParticipacionesPlan 11)
        /// and differ only in ImporteMovimiento and TipoOperacionMovimiento: one is a contribution
        /// of 100 and the other an entry of -10.
        /// </summary>
        public async System.Threading.Tasks.Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlan([AliasAs("idCuentaPlanes")] string idCuentaPlanes,[Query] string plan,[Query] DateTime? fecha)
        {
			ListadoMovimientosPlanResponse response = new ListadoMovimientosPlanResponse
			{
				Movimientos = new List<MovimientoPlanDto>
				{
					new MovimientoPlanDto
					{ 
						// Dates are relative to the call: FechaOperacionMovimiento is 20 days
						// back, FechaValorMovimiento 19 days back and FechaValorLiquidativoPlan 18
						// days back. The three therefore keep the same one-day spacing and order
						// on every call.
						ClalfTitular = "1234",
						ComisionMovimiento = 1,
						CuentaAsociada = "ES1212121212121212",
						FechaOperacionMovimiento = DateTime.Now.AddDays(-20),
						FechaValorLiquidativoPlan = DateTime.Now.AddDays(-18),
						FechaValorMovimiento = DateTime.Now.AddDays(-19),
						ImporteMovimiento = 100,
						NombrePlan = "Plan Demo",
						NombreTitular = "Titular Demo",
						NumeroParticipacionesMovimiento = 10,
						ParticipacionesPlan31Diciembre2006 = 9,
						RetencionMovimiento = 2,
						SaldoParticipacionesMovimiento = 8,
						SaldoParticipacionesPlan = 11,
						SaldoPlan = 1001,
						TipoOperacionMovimiento = "APORTACION",
						ValorLiquidativoMovimiento = 101,
						ValorLiquidativoPlan = (decimal)10.56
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
						NumeroParticipacionesMovimiento = 10,
						ParticipacionesPlan31Diciembre2006 = 9,
						RetencionMovimiento = 2,
						SaldoParticipacionesMovimiento = 8,
						SaldoParticipacionesPlan = 11,
						SaldoPlan = 1001,
						TipoOperacionMovimiento = "RETR.APORT.",
						ValorLiquidativoMovimiento = 101,
						ValorLiquidativoPlan = (decimal)10.56
					}
				}
				
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// The only method whose output depends on its input: codigoPlan is looked up in lsPlanes,
        /// while tipoPlan is not read. codigoPlan must exactly equal one of the four CodigoPlan
        /// values. FirstOrDefault yields null for any other value, including null, and the first
        /// property read below then throws NullReferenceException before PreExecute runs.
        /// </summary>
        public async System.Threading.Tasks.Task<InformacionPlanResponse> InformacionPlan([AliasAs("codigoPlan")] string codigoPlan,[AliasAs("tipoPlan")] string tipoPlan){
			// Where followed by FirstOrDefault scans the list in order and stops at the first
			// match. The four codes in lsPlanes are distinct, so at most one plan can match.
			SituacionCuentaPlanesDto plan = lsPlanes.Where(p => p.CodigoPlan == codigoPlan).FirstOrDefault();
			// Copies each field of the matched catalogue entry into a PlanResponseDto, leaving out
			// Activo and PlanCliente, which are not set on the result. Nombre and NombreAbreviado
			// follow lsPlanes, so for code 0360000151 Nombre is the long plan name and
			// NombreAbreviado is PIP1.
			InformacionPlanResponse response = new InformacionPlanResponse
			{
				Plan = new PlanResponseDto
				{
					CodigoPlan = plan.CodigoPlan,
					FechaCotizacion = plan.FechaCotizacion,
					FechaInicioPlan = plan.FechaInicioPlan,
					FechaValorLiquidativo = plan.FechaValorLiquidativo,
					ImporteValorLiquidativo = plan.ImporteValorLiquidativo,
					MercadoFinanciero = plan.MercadoFinanciero,
					MercadoGeografico = plan.MercadoGeografico,
					Nombre = plan.Nombre,
					NombreAbreviado = plan.NombreAbreviado,
					PlanTalvotixPension = plan.PlanTalvotixPension,
					RentabilidadTramos = plan.RentabilidadTramos,
					TipoPlan = plan.TipoPlan
				}
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// codigoPlan is not read. Every plan code gets the same two documents, each with a display
        /// name, a Requerido flag of true and a Uri string.
        /// </summary>
        public async System.Threading.Tasks.Task<EnlaceInformacionDocumentoResponse> InformacionReglamentaria([AliasAs("codigoPlan")] string codigoPlan){
			EnlaceInformacionDocumentoResponse response = new EnlaceInformacionDocumentoResponse
			{
				Documentos = new List<EnlaceDocumentoResponseDto>
				{
					new EnlaceDocumentoResponseDto
					{ 
						NombreDocumento = "Documento de datos fundamentales",
						Requerido = true,
						Uri = "http://media.pensiones.example/planes-pensiones/DDF_Planes/PIPFLEX3050_DF.pdf"
					},
					new EnlaceDocumentoResponseDto
					{ 
						NombreDocumento = "Boletín de adhesión",
						Requerido = true,
						Uri = "http://media.pensiones.example/planes-pensiones/Boletin_de_Adhesion/gd000127.pdf"
					}
				}
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// The request is not read. The response always lists the same two external plans, which
        /// differ in CCCFondo, Entidad, names and DGS numbers but share NifFondo and NifGestora;
        /// Garantizado is empty for both.
        /// </summary>
        public async System.Threading.Tasks.Task<PlanesPensionesExternosResponse> PlanesPensionesExternos([Query] PlanesPensionesExternosRequest request)
        {
			PlanesPensionesExternosResponse response = new PlanesPensionesExternosResponse
			{
				PlanesPensionesExternos = new List<PlanPensionExternoDto> { 
					new PlanPensionExternoDto{
						CCCFondo = "121212121212121212",
						Entidad = "1234",
						Garantizado = "",
						NifFondo = "V12345678",
						NifGestora = "A12345678",
						NombreFondoPlan = "INVERSIONES DEMO 1",
						NombreGestora = "Gestora Demo 1",
						NombrePlan = "Plan Demo 1",
						NumeroDGSFondoPensiones = "1234",
						NumeroDGSGestora = "1234",
						NumeroDGSPlan = "A1234"
					},
					new PlanPensionExternoDto{
						CCCFondo = "23232323232323232323",
						Entidad = "5678",
						Garantizado = "",
						NifFondo = "V12345678",
						NifGestora = "A12345678",
						NombreFondoPlan = "INVERSIONES DEMO 2",
						NombreGestora = "Gestora Demo 2",
						NombrePlan = "Plan Demo 2",
						NumeroDGSFondoPensiones = "5678",
						NumeroDGSGestora = "5678",
						NumeroDGSPlan = "N5678"
					}
				}
			};
			        
			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// Ignores idOperacion and always returns one finished contribution order. Its IdOperacion
        /// text and its Importe of 120 equal those of the second order in GetOrdenes, where the
        /// same text is parsed into a Guid. All four of its dates sit one day back, matching that
        /// order's Fecha.
        /// </summary>
        public async System.Threading.Tasks.Task<GetDetalleOrdenAportacionPlanResponse> GetDetalleOrdenAportacionPlan([AliasAs("idOperacion")] string idOperacion)
        {
			// FirmasAceptadas is 1 and Firmantes holds one entry, so the accepted-signature count
			// and the signer list agree.
			GetDetalleOrdenAportacionPlanResponse response = new GetDetalleOrdenAportacionPlanResponse
			{
				ComunicacionGestor = DateTime.Now.AddDays(-1),
				Cuenta = "",
				Estado = EstadoOperacionPlanesEnum.FINALIZADO,
				FechaAplicacion = DateTime.Now.AddDays(-1),
				FechaCreacion = DateTime.Now.AddDays(-1),
				FechaOperacion = DateTime.Now.AddDays(-1),
				Firmantes = new List<string> { "12345678X" },
				FirmasAceptadas = 1,
				IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b1",
				Importe = 120,
				Moneda = "€",
				NombreOrdenante = "Usuario Demo",
				NombrePlan = "Plan Demo 1",
				NumeroPlan = "123456",
				Operacion = TipoOperacionPlanesEnum.APORTACION,
				OperacionOriginal = "",
				TipoAccion = TipoAccionPlanesEnum.FIRMA,
				Titular = "Usuario Demo"
			};
			        
			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// Returns four finished orders whatever idCuentaPlanes and request contain. Each order has
        /// a different TipoAportacion: APORTACION_EXTRAORDINARIA, APORTACION, TRASPASO and
        /// TRASPASO_EXTERNO. Their Fecha values step back one, one, two and three days, so the list
        /// runs from newest to oldest.
        /// </summary>
        public async System.Threading.Tasks.Task<GetOrdenesResponse> GetOrdenes([AliasAs("idCuentaPlanes")] string idCuentaPlanes,[Query] GetOrdenesRequest request){
			GetOrdenesResponse response = new GetOrdenesResponse
			{
				Ordenes = new List<OrdenPlan>{
					new OrdenPlan
					{
						// The first order uses Guid.Empty as its identifier. The other three are
						// parsed on every call from fixed strings that differ only in their last
						// character. Guid.Parse would throw FormatException only if one of those
						// strings were edited into an invalid form.
						AnulacionFinalizada = false,
						Contrato = "",
						Estado = EstadoOperacionPlanesEnum.FINALIZADO,
						Fecha = DateTime.Now.AddDays(-1),
						FirmaUsuarioPendiente = false,
						IdOperacion = Guid.Empty,
						Importe = 100,
						NombrePlan = "Plan Talvotix de Pensiones Flexible Europa 30/50",
						PermiteAnulacion = true,
						TipoAccion = TipoAccionPlanesEnum.FIRMA,
						TipoAportacion = TipoOperacionPlanesEnum.APORTACION_EXTRAORDINARIA
					},
					new OrdenPlan
					{
						AnulacionFinalizada = false,
						Contrato = "",
						Estado = EstadoOperacionPlanesEnum.FINALIZADO,
						Fecha = DateTime.Now.AddDays(-1),
						FirmaUsuarioPendiente = false,
						IdOperacion = Guid.Parse("ac380f01-d473-4589-bc02-e570e68312b1"),
						Importe = 120,
						NombrePlan = "Plan Talvotix de Pensiones II Monetario",
						PermiteAnulacion = true,
						TipoAccion = TipoAccionPlanesEnum.FIRMA,
						TipoAportacion = TipoOperacionPlanesEnum.APORTACION
					},
					new OrdenPlan
					{
						AnulacionFinalizada = false,
						Contrato = "",
						Estado = EstadoOperacionPlanesEnum.FINALIZADO,
						Fecha = DateTime.Now.AddDays(-2),
						FirmaUsuarioPendiente = false,
						IdOperacion = Guid.Parse("ac380f01-d473-4589-bc02-e570e68312b2"),
						Importe = 145,
						NombrePlan = "Plan Talvotix de Pensiones Gestión Audaz 50/100",
						PermiteAnulacion = true,
						TipoAccion = TipoAccionPlanesEnum.FIRMA,
						TipoAportacion = TipoOperacionPlanesEnum.TRASPASO
					},
					new OrdenPlan
					{
						AnulacionFinalizada = false,
						Contrato = "",
						Estado = EstadoOperacionPlanesEnum.FINALIZADO,
						Fecha = DateTime.Now.AddDays(-3),
						FirmaUsuarioPendiente = false,
						IdOperacion = Guid.Parse("ac380f01-d473-4589-bc02-e570e68312b3"),
						Importe = 150,
						NombrePlan = "Plan Talvotix de Pensiones I Renta Fija",
						PermiteAnulacion = true,
						TipoAccion = TipoAccionPlanesEnum.FIRMA,
						TipoAportacion = TipoOperacionPlanesEnum.TRASPASO_EXTERNO
					}
				}
			};
			        
			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// Ignores idOperacion and returns one internal transfer. Its IdOperacion text, its Importe
		/// of 145 and its two-day-old FechaCreacion match the third order in GetOrdenes.
		/// </summary>
		public async System.Threading.Tasks.Task<GetDetalleTraspasoEntrePlanesResponse> GetDetalleOrdenTraspaso([AliasAs("idOperacion")] string idOperacion){
			GetDetalleTraspasoEntrePlanesResponse response = new GetDetalleTraspasoEntrePlanesResponse
			{
				Cuenta = "",
				Estado = EstadoOperacionPlanesEnum.FINALIZADO,
				FechaCreacion = DateTime.Now.AddDays(-2),
				Firmantes = new List<string> { "12345678X" },
				FirmasAceptadas = 1,
				IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
				Importe = 145,
				NombreOrdenante = "Usuario Demo",
				Operacion = TipoOperacionPlanesEnum.TRASPASO,
				EsNuevoPlan = false,
				IdPlanDestino = "1234567",
				IdPlanOrigen = "9876543",
				NiciOrdenante = "1234",
				NombrePlanDestino = "Plan Demo 1",
				NombrePlanOrigen = "Plan DEmo 2",
				TipoTraspaso = TipoTraspasoPlanesEnum.ENTRE_CUENTAS,
				TipoAccion = TipoAccionPlanesEnum.FIRMA,
				Titular = "Usuario Demo"
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// Ignores idOperacion and returns one external transfer. Its Importe of 150, its
		/// three-day-old FechaCreacion and its TRASPASO_EXTERNO operation line up with the fourth
		/// order in GetOrdenes. Its IdOperacion text is the same one that GetDetalleOrdenTraspaso
		/// returns.
		/// </summary>
		public async System.Threading.Tasks.Task<GetDetalleTraspasoExternoResponse> GetDetalleOrdenTraspasoExterno([AliasAs("idOperacion")] string idOperacion)
		{
			// EstadoSolicitud is set to null, so any code reading it from this response must cope
			// with a missing value. DgsPlanOrigen and PolizaPPA are empty strings, and
			// TipoPlanOrigen is EXTERNO_PLAN_INDIVIDUAL.
			GetDetalleTraspasoExternoResponse response = new GetDetalleTraspasoExternoResponse
			{
				Cuenta = "",
				Estado = EstadoOperacionPlanesEnum.FINALIZADO,
				FechaCreacion = DateTime.Now.AddDays(-3),
				Firmantes = new List<string> { "12345678X" },
				FirmasAceptadas = 1,
				IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
				Importe = 150,
				NombreOrdenante = "Usuario Demo",
				Operacion = TipoOperacionPlanesEnum.TRASPASO_EXTERNO,
				EsNuevoPlan = false,
				ContratoPlan = "1234567",
				DgsPlanOrigen = "",
				EntidadOrigen = "1234",
				EstadoSolicitud = null,
				NombreGestora = "Gestora Demo",
				NumeroPlanDestino = "9876543",
				Participaciones = 100,
				PolizaPPA = "",
				TipoPlanOrigen = TipoPlanOrigenEnum.EXTERNO_PLAN_INDIVIDUAL,
				NiciOrdenante = "1234",
				NombrePlanDestino = "Plan Demo 1",
				NombrePlanOrigen = "Plan DEmo 2",
				TipoTraspaso = TipoTraspasoPlanesEnum.ENTRE_CUENTAS,
				TipoAccion = TipoAccionPlanesEnum.FIRMA,
				Titular = "Usuario Demo"
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

        /// <summary>
        /// cuentaPlan is not read. The result has one group holding one periodic contribution, and
        /// the group's Periodicidad and the entry's TipoPeriodicidad are both Trimestral, so the
        /// two periodicity fields agree. Rejected is false and RejectedMessage is empty.
        /// </summary>
        public async System.Threading.Tasks.Task<AportacionesPeriodicasResponse> AportacionesPeriodicas([AliasAs("cuentaPlan")] string cuentaPlan)
        {
			
			AportacionesPeriodicasResponse response = new AportacionesPeriodicasResponse
			{
				AportacionesPeriodicas = new List<AportacionesPeriodicasResponseDto>
				{
					new AportacionesPeriodicasResponseDto
					{
						// Agrupacion is a list nested inside each
						// AportacionesPeriodicasResponseDto. The result is therefore two levels
						// deep, an outer list of groups and an inner list of contributions for
						// each group, with one item at each level here.
						Agrupacion = new List<AportacionesPeriodicasDto>
						{
							new AportacionesPeriodicasDto
							{
								// FechaPrimeraAportacion is 30 days before the call and
								// FechaSituacion is the moment of the call. The three pending
								// flags are false and TipoSituacion is ACTIVA.
								Beneficiarios = "Beneficiarios Demo",
								CrecimientoCuota = 2,
								CrecimientoPorcentual = 1,
								Cuenta = "ES121212121212121212",
								DerechoConsolidado = 3,
								FechaPrimeraAportacion = DateTime.Now.AddDays(-30),
								FechaSituacion = DateTime.Now,
								Importe = 100,
								ModificacionPendiente = false,
								NombrePlan = "Plan Demo",
								Plan = "0123456",
								ReanudacionPendiente = false,
								SaldoParticipaciones = 10,
								SuspensionPendiente = false,
								TipoCrecimiento = TipoAumentoCuotaPlanesEnum.IPC,
								TipoPeriodicidad = TipoPeriodicidadPlanesEnum.Trimestral,
								TipoSituacion = TipoSituacionAportacionesPeriodicasEnum.ACTIVA,
								Titular = "Titular Demo"
							}
						},
						Periodicidad = TipoPeriodicidadPlanesEnum.Trimestral
					}
				},
				Rejected = false,
				RejectedMessage = ""
			};
			        
			await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// Neither idCuentaPlanes nor idPlan is read; the same plan detail is returned for any pair
		/// of values.
		/// </summary>
		public async System.Threading.Tasks.Task<DetalleSituacionPlanResponse> DetalleSituacionPlan([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [AliasAs("idPlan")] string idPlan) {
		
			// TxtSituacionActual interpolates DateTime.Now.Date. Its default formatting uses the
			// current culture and includes the time part, so the text ends with a midnight time
			// after the date. Participaciones moves from 8 at the 2006 cut-off to 9 at the 2015
			// cut-off and 10 now. ProvisionMatematica is zero, built with new decimal(0).
			DetalleSituacionPlanResponse response = new DetalleSituacionPlanResponse { 
				Nombre = "Plan Demo",
				Beneficiarios = "Beneficiario Demo",
				Cuenta = "ES1212121212121212", 
				FechaPrimeraAportacion = DateTime.Now.AddDays(-30), 
				FechaSituacionActual = DateTime.Now, 
				ImportePlanSistematico = 100,
				Participaciones = 10, 
				Participaciones31Dic2006 =8,
				Participaciones31Dic2015 = 9,
				Saldo = 1001,
				TextoPlanSistematico = "",
				TxtSituacionActual = $"Situación a {DateTime.Now.Date}",
				TxtSituacion2007 = "Situación de participaciones anteriores al 2007",
				TxtSituacion2015 = "Situación de participaciones a 31/12/2015",
				TxtBeneficiarios = "En caso de no haber realizado designación de beneficiarios de la prestación, en caso de fallecimiento, se entederán como tales las establecidas, por defecto, en el Reglamento de Especificaciones de Plan de Pensiones",
				ValoracionParticipaciones31Dic2006 = 101,
				ValoracionParticipaciones31Dic2015 = 102,
				ValorLiquidativo = 103,
				VariacionAnioEnCurso = 104,
				AportacionesAnioActual = 10,
				ContingenciaCubierta = "ContingenciaCubiertaDemo",
				FechaProvision = DateTime.Now.AddMonths(-1),
				ProvisionMatematica = new decimal(0)
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// idCuenta is not read. The detail always has one holder with 100 percent participation
		/// and a three-line VentanaCorrespondencia block, and Moneda is an empty string.
		/// </summary>
		public async System.Threading.Tasks.Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes([AliasAs("idCuenta")] string idCuenta) {
			
			// FechaApertura is six months before the call, so it moves forward with the clock.
			// CuentaAsociadaAbonos and CuentaAsociadaCargos hold the same value.
			GetDetalleCuentaPlanesResponse response = new GetDetalleCuentaPlanesResponse
			{ 
				CondicionesDisposicion = "Sin condiciones", 
				CuentaAsociadaAbonos = "ES1212121212121212", 
				CuentaAsociadaCargos = "ES1212121212121212", 
				FechaApertura = DateTime.Now.AddMonths(-6), 
				Intervinientes = new List<Interviniente>{
					new Interviniente{ 
						Clalf = "12345678987654321", 
						IndicadorDomicilio = 1, 
						IndicadorReceptorCorrespondencia = true, 
						Nombre= "Nombre Demo",
						NumeroInterviniente = 1, 
						PorcentajeParticipacion = 100, 
						TipoInterviniente = "T"
					}
				},
				Moneda = "", 
				VentanaCorrespondencia = new List<RegistroCorrespondenciaDto> {
					new RegistroCorrespondenciaDto { VentanaCorrespondencia = "Nombre Demo"},
					new RegistroCorrespondenciaDto { VentanaCorrespondencia = "Calle Demo, 1"},
					new RegistroCorrespondenciaDto { VentanaCorrespondencia = "12345 VillaDemo"}
				}
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// The request is not read. Convert.FromBase64String decodes
		/// DemoConstants.FicheroDemoBase64 into a new byte array on every call. It throws
		/// FormatException if that constant is not valid Base64, which would fault the returned
		/// task before PreExecute is awaited. The file name returned is fixed.
		/// </summary>
		public async System.Threading.Tasks.Task<ConsultaJustificantePlanesResponse> ConsultaJustificantePlanes([Query] ConsultaJustificantePlanesRequest request) {
			
			ConsultaJustificantePlanesResponse response = new ConsultaJustificantePlanesResponse { 
				Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64), 
				Nombre = "JustificanteDemo.pdf" 
			};

			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}

		/// <summary>
		/// The request is not read; the same three insurers come back on every call.
		/// </summary>
		public async System.Threading.Tasks.Task<AseguradorasPPAResponse> AseguradorasPPA([Query] AseguradorasPPARequest request) {

			AseguradorasPPAResponse response = new AseguradorasPPAResponse { 
				AseguradorasPPA = new List<AseguradorasPPADto>
				{
					new AseguradorasPPADto
					{
						// The values rise in step across the three entries, so entry n has
						// EntidadDeposito 000n, a name ending in n and NumeroDGSAseguradora C000n.
						EntidadDeposito = "0001",
						NombreAseguradora = "Aseguradora Demo 1",
						NumeroDGSAseguradora = "C0001"
					},
					new AseguradorasPPADto
					{
						EntidadDeposito = "0002",
						NombreAseguradora = "Aseguradora Demo 2",
						NumeroDGSAseguradora = "C0002"
					},
					new AseguradorasPPADto
					{
						EntidadDeposito = "0003",
						NombreAseguradora = "Aseguradora Demo 3",
						NumeroDGSAseguradora = "C0003"
					}
				}
			};

			// In every method here, PreExecute is the only awaited call that can suspend. The
			// Task.FromResult await that follows completes at once, so any asynchrony a caller
			// sees comes from PreExecute alone.
			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}
	}
}
