/*
 * Demo implementation of the loan query service that answers each call with fixed sample data
 * instead of querying a back end. Each method builds its whole response first, then awaits
 * PreExecute inherited from BaseServiceDemo, and only then returns the object. Arguments are never
 * read, so every call returns the same values for any input, null included, apart from dates taken
 * from the clock.
 */
namespace TorteZa.Core.Services.Jaltatix.Prestamos.Consultas
{
	using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
	using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Consulta.Models;
	using System;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Threading.Tasks;

	/// <inheritdoc cref="IConsultasPrestamosService"/>
	public class ConsultasPrestamosServiceDemo : BaseServiceDemo, IConsultasPrestamosService
	{
		/// <summary>
		/// Consultar movimientos de un préstamo.
		/// </summary>
		/// <returns>Movimientos del préstamo.</returns>
		/// <param name="request">Request con los parámetros de consulta.</param>
		public async Task<ConsultaMovimientosPrestamoResponse> ConsultaMovimientosPrestamo([Refit.Query] ConsultaMovimientosPrestamoRequest request)
		{
			// The response is fully built before PreExecute runs, so whatever PreExecute does
			// cannot change the data returned.
			ConsultaMovimientosPrestamoResponse response = new ConsultaMovimientosPrestamoResponse()
			{
				Movimientos = new List<MovimientoPrestamoDto>()
				{
					new MovimientoPrestamoDto()
					{
						// DateTime.Now is local clock time read while the object is built, so the
						// dates differ between calls and may differ slightly from one another.
						FechaVencimiento = DateTime.Now,
						FechaOperacion = DateTime.Now,
						FechaValor = DateTime.Now,
						Concepto = "Concepto de prueba",
						Importe = 100M,
						SignoImporte = "+",
						SaldoPosterior = 80,
						SignoSaldoPosterior = "+",
						Moneda = "Euro",
					}
				}
			};

			// Each of the three methods awaits PreExecute at this same point, after building the
			// response and before returning it.
			await PreExecute();
			// Task.FromResult wraps an object that already exists, so this await finishes at once
			// and hands back the same response instance.
			return await Task.FromResult(response);
		}

		/// <summary>
		/// Obtienes la situacion de un prestamo.
		/// </summary>
		/// <param name="numeroPrestamo">Identificador del prestamo.</param>
		public async Task<ObtenerSituacionPrestamoResponse> ObtenerSituacionPrestamo([Refit.Query] string numeroPrestamo)
		{
			// The sample figures agree with each other. The next payment's amortisation plus
			// interest, 123.66 + 19.97 = 143.63, equals its Total. TipoInteresVigente matches the
			// formalisation TipoInteres of 1.577.
			var response = new ObtenerSituacionPrestamoResponse
			{
				DatosSituacion = new SituacionActual
				{
					Intervinientes = new List<AgrIntervinientesDto>
					{
						new AgrIntervinientesDto
						{
							// The same two entries appear as Intervinientes with TipoRelacion "P"
							// and again as Fiadores with "F". Only the relation code tells the two
							// lists apart.
							Dni = "123456789G",
							Nombre = "Pedro Picapiedra",
							TipoRelacion = "P"
						},
						new AgrIntervinientesDto
						{
							Dni = "0000000000",
							Nombre = "RUIZ MARTIN, ELENA SOFIA ",
							TipoRelacion = "P"
						}
					},
					Fiadores = new List<AgrIntervinientesDto>
					{
						new AgrIntervinientesDto
						{
							Dni = "123456789G",
							Nombre = "Pedro Picapiedra",
							TipoRelacion = "F"
						},
						new AgrIntervinientesDto
						{
							Dni = "0000000000",
							Nombre = "RUIZ MARTIN, ELENA SOFIA ",
							TipoRelacion = "F"
						}
					},
					CapitalInicial = 10000M,
					SaldoActual = 15197.37M,
					TipoInteresVigente = 1.577M,
					ProximaCuota = new ProximaCuota
					{
						Fecha = DateTime.Now,
						ImporteAmortizacion = 123.66M,
						Intereses = 19.97M,
						Total = 143.63M,
					},
					FechaVencimientoActual = DateTime.Now,
					TipoUltimaAmortizacion = TipoAmortizacionServiceEnum.IgualAnual
				},
				DatosFormalizacion = new CondicionesFormalizacion
				{
					FechaConcesion = DateTime.Now,
					FechaCancelacion = DateTime.Now,
					FechaPrimeraAmortizacion = DateTime.Now,
					PeriodicidadRevisionIntereses = "SEMESTRAL      ",
					TipoInteres = 1.577M,
					Intereses = "Variable",
					PeriodicidadPagoIntereses = "MENSUAL        ",
					PeriodicidadAmortizaciones = "MENSUAL        ",
					IndiceReferencia = "60% EURIBOR A 1 AÑO - CONV. VIGENTE EMPL. TALVOTIX-VIVIENDA ",
					Diferencial = 0,
					Redondeo = "-"
				},
				MasInformacion = new MasInformacionPrestamo
				{
					IndicadorLCI = false,
					ComisionReembolsoTramoFijo10Annos = 0,
					ComisionReembolsoTramoFijoSiguientesAnnos = 0,
					ComisionReembolsoTramoVariable5Annos = 0,
					ComisionReembolsoPrestamoFijoProcedenteVariable = 0,
					ComisionReembolsoTramoVariable3Annos = 0,
					ComisionAmortizacionAnticipada = 0,
					ComisionCancelacionAnticipada = 0,
					CompensacionAmortizacion5anios = 0,
					CompensacionAmortizacionsiguienteanios = 0,
					CompensacionCancelacion5anios = 0,
					CompensacionCancelacioniguienteanios = 0,
					TipoInteresDemora = 19,
					CuentaAsociada = "ES0000000000000000000000",
					CompensacionRiesgoTipoInteres = 0,
				},
				Rejected = false,
				RejectedMessage = string.Empty,
			};

			// The fixed response reaches the caller only after PreExecute has finished.
			await PreExecute();
			return await Task.FromResult(response);
		}

		/// <summary>
		/// Obtener el cuadro de amortizacion de un prestamo.
		/// </summary>
		/// <param name="numeroPrestamo">Identificador del prestamo.</param>
		/// <returns>Cuadro amortización del prestamo.</returns>
		public async Task<ConsultaCuadroAmortizacionPrestamoResponse> ConsultarCuadroAmortizacionPrestamo([Refit.Query] string numeroPrestamo)
		{
			// The single instalment follows the same arithmetic as the situation data:
			// Amortizacion plus Intereses, 123.23 + 12.45 = 135.68, equals TotalPago. NuevaCuota
			// of 143.63 matches the ProximaCuota.Total that ObtenerSituacionPrestamo returns.
			var response = new ConsultaCuadroAmortizacionPrestamoResponse
			{
				Vencimientos = new List<Vencimientos>()
				{
					new Vencimientos()
					{
						// SaldoPosterior at the response level repeats this entry's SaldoPendiente
						// of 9875.42. NuevaFechaCancel, Message and RejectedMessage are left null.
						Fecha = DateTime.Now,
						BaseCalculo = 10000M,
						Amortizacion = 123.23M,
						Intereses = 12.45M,
						TotalPago = 135.68M,
						SaldoPendiente = 9875.42M,
						TipoInteres = 5,
						SubvencionIntereses = 7.12M,
						SubvencionAmortizacion = 8.13M
					}
				},
				NuevaCuota = 143.63M,
				FechaHasta = DateTime.Now,
				NuevaFechaCancel = null,
				SaldoPosterior = 9875.42M,
				ComisionRiesgo = 10.12M,
				VencimientoRegularizado = "N",
				IndComision = "C",
				Comision = 0.12M,
				Status = StatusPeticion.OK,
				Message = null,
				Rejected = false,
				RejectedMessage = null
			};

			// As in the other two methods, the response is built first and PreExecute is awaited
			// just before returning.
			await PreExecute();
			return await Task.FromResult(response);
		}
	}
}
