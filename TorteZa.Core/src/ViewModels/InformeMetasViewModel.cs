/*
 * Builds the chart data for a goals report from a list of movements. CreateFromResponse uses
 * weekly buckets of the current month when the periodicity is "Semanal", and monthly buckets of
 * the four-month block containing fechaActual for any other value. Either way it produces one
 * income series and one expense series of exactly four points each. Empty buckets are replaced by
 * a zero-amount placeholder movement so every point can still be dated and labeled. In four-month
 * mode the Cargar methods write into static lists that the matching Mostrar method reads right
 * afterwards, so those calls must stay paired and in that order. CompletarAnotacion derives axis
 * limits and the annotation text from the two series.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
	public class InformeMetasViewModel : ParcialBaseViewModel
	{
		#region Variables
		private int MesActual;
		private static int year;
		private ChartSerieMeta _Ingresos;
		private ChartSerieMeta _Gastos;
		private string titulo;
		private bool hasErrors;
		private string errorMessage;
		private double chartMaxValue;
		private double chartMinValue;
		private double _anotacionValor;
		private string anotacionString;
		private IMvxAsyncCommand<ChartDataPointMeta> _seleccionarValorCommand;
		/// <summary>
		/// These static lists carry the four months' income from CargarIngresosPorCuatrimestre to
		/// MostrarIngresosPorCuatrimestres. Being static, they are shared by every instance and
		/// overwritten on each call.
		/// </summary>
		private static List<MovimientoMeta> primerMesPositivo;
		private static List<MovimientoMeta> segundoMesPositivo;
		private static List<MovimientoMeta> tercerMesPositivo;
		private static List<MovimientoMeta> cuartoMesPositivo;
		/// <summary>
		/// These static lists carry the four months' expenses from CargarGastosPorCuatrimestre to
		/// MostrarGastosPorCuatrimestres. They are shared and overwritten in the same way as the
		/// income lists.
		/// </summary>
		private static List<MovimientoMeta> primerMesNegativo;
		private static List<MovimientoMeta> segundoMesNegativo;
		private static List<MovimientoMeta> tercerMesNegativo;
		private static List<MovimientoMeta> cuartoMesNegativo;
		#endregion
		#region Propiedades
		/// <summary>
		/// Static, so it is shared by all instances and holds the text from the most recent
		/// CreateFromResponse call.
		/// </summary>
		public static string SumaTotalMovimientos { get; set; }

		public ChartSerieMeta Ingresos
		{
			get { return _Ingresos; }
			set { SetProperty(ref _Ingresos, value); }
		}

		public ChartSerieMeta Gastos
		{
			get { return _Gastos; }
			set { SetProperty(ref _Gastos, value); }
		}

		public string Titulo
		{
			get { return titulo; }
			set { SetProperty(ref titulo, value); }
		}

		public bool HasErrors
		{
			get { return hasErrors; }
			set { SetProperty(ref hasErrors, value); }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { SetProperty(ref errorMessage, value); }
		}

		public double ChartMaxValue
		{
			get { return chartMaxValue; }
			set { SetProperty(ref chartMaxValue, value); }
		}

		public double ChartMinValue
		{
			get { return chartMinValue; }
			set { SetProperty(ref chartMinValue, value); }
		}

		public double AnotacionValor
		{
			get { return _anotacionValor; }
			set { SetProperty(ref _anotacionValor, value); }
		}

		public string AnotacionString
		{
			get { return anotacionString; }
			set { SetProperty(ref anotacionString, value); }
		}

		public IMvxAsyncCommand<ChartDataPointMeta> SeleccionarValorCommand
		{
			get { return _seleccionarValorCommand; }
			internal set { SetProperty(ref _seleccionarValorCommand, value); }
		}
		#endregion

		#region Metodos
		/// <summary>
		/// Each bucket filter walks Movimientos again, so the sequence is enumerated eight times
		/// per call.
		/// </summary>
		internal static InformeMetasViewModel CreateFromResponse(IEnumerable<MovimientoMeta> Movimientos, string periodicidad, DateTime fechaActual)
		{
			//determinamos la periodicidad
			List<ChartDataPointMeta> listaIngresos, listaGastos;
			// The comparison is exact and case-sensitive; any other string, null included, takes
			// the four-month path.
			if (periodicidad == "Semanal")
			{
				listaIngresos = MostrarIngresosPorSemanas(Movimientos, fechaActual);
				listaGastos = MostrarGastosPorSemanas(Movimientos, fechaActual);
			}

			else
			{
				listaIngresos = MostrarIngresosPorCuatrimestres(Movimientos, fechaActual);
				listaGastos = MostrarGastosPorCuatrimestres(Movimientos, fechaActual);
			}

			var viewModel = new InformeMetasViewModel();
			viewModel.Ingresos = new ChartSerieMeta
			{
				Nombre = "Titulo",
				Valores = listaIngresos
			};
			viewModel.Titulo = "Titulo 1";
			viewModel.Gastos = new ChartSerieMeta
			{
				Nombre = "Titulo",
				Valores = listaGastos
			};
			// Expense points sum only amounts of zero or below, so adding the two totals gives the
			// net balance, e.g. income 500 and expenses -200 give 300.
			var TotalGastos = listaGastos.Sum(m => m.Valor);
			var TotalIngresos = listaIngresos.Sum(m => m.Valor);
			var TotalSaldo = TotalGastos + TotalIngresos;
			// "Sin Movimientos" appears only when both totals are zero, which includes the case
			// where every bucket holds only a placeholder.
			SumaTotalMovimientos = (TotalGastos != 0 || TotalIngresos != 0) ? 
								   $"{new AmountViewModel(Convert.ToDouble(TotalSaldo), "€")}" : 
								   "Sin Movimientos";
			return viewModel;
		}

		/// <summary>
		/// Agrupamos los movimientos con periodicidad semanal
		/// </summary>
		/// <param name="movimientos">Lista de movimientos</param>
		/// <returns></returns>
		public static List<ChartDataPointMeta> MostrarIngresosPorSemanas(IEnumerable<MovimientoMeta> movimientos, DateTime fechaActual)
		{
			// Buckets are days 1–7, 8–14, 15–21 and 22 to month end, limited to fechaActual's
			// month and year. Only amounts above zero count as income here, so a zero amount falls
			// to the expense series.
			int lastDayOfMonth = DateTime.DaysInMonth(fechaActual.Year, fechaActual.Month); // Obtener el último día del mes actual
			// Declaramos 4 listas que representarán cada una los movimientos de cada semana correspondientemente
			var listaPrimeraSemanaPositivo = movimientos.Where(m => m.FechaMovimiento.Day <= 7 && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe > 0).ToList();
			var listaSegundaSemanaPositivo = movimientos.Where(m => m.FechaMovimiento.Day > 7 && m.FechaMovimiento.Day <= 14 && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe > 0).ToList();
			var listaTerceraSemanPositiva = movimientos.Where(m => m.FechaMovimiento.Day > 14 && m.FechaMovimiento.Day <= 21 && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe > 0).ToList();
			var listaCuartaSemanaPositiva = movimientos.Where(m => m.FechaMovimiento.Day > 21 && m.FechaMovimiento.Day <= lastDayOfMonth && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe > 0).ToList();
			
			//En caso de que sea nula la lista asignamos un valor de 0 para que se muestre en la vista
			if (listaPrimeraSemanaPositivo == null || !listaPrimeraSemanaPositivo.Any())
			{
				// An empty bucket becomes one zero-amount movement dated on the bucket's first day
				// (1, 8, 15 or 22). This keeps four points on the chart and gives
				// GetMovimientosPorSemana an element to read at index 0.
				listaPrimeraSemanaPositivo = GetDefaultListDay(fechaActual, 1);
			}

			if (listaSegundaSemanaPositivo == null || !listaSegundaSemanaPositivo.Any())
			{
				listaSegundaSemanaPositivo = GetDefaultListDay(fechaActual, 8);
			}

			if (listaTerceraSemanPositiva == null || !listaTerceraSemanPositiva.Any())
			{
				listaTerceraSemanPositiva = GetDefaultListDay(fechaActual, 15);
			}

			if (listaCuartaSemanaPositiva == null || !listaCuartaSemanaPositiva.Any())
			{
				listaCuartaSemanaPositiva = GetDefaultListDay(fechaActual, 22);
			}

			// Each point takes its date and label from the first movement of its bucket in input
			// order, not necessarily the earliest one.
			ChartDataPointMeta puntoSemana1 = GetMovimientosPorSemana(listaPrimeraSemanaPositivo);
			ChartDataPointMeta puntoSemana2 = GetMovimientosPorSemana(listaSegundaSemanaPositivo);
			ChartDataPointMeta puntoSemana3 = GetMovimientosPorSemana(listaTerceraSemanPositiva);
			ChartDataPointMeta puntoSemana4 = GetMovimientosPorSemana(listaCuartaSemanaPositiva);

			return new List<ChartDataPointMeta>() { puntoSemana1, puntoSemana2, puntoSemana3, puntoSemana4 };
		}

		/// <summary>
		/// Agrupamos los movimientos negativos en periodicidad semanal
		/// </summary>
		/// <param name="movimientos">Lista de movimientos</param>
		/// <returns></returns>
		public static List<ChartDataPointMeta> MostrarGastosPorSemanas(IEnumerable<MovimientoMeta> movimientos, DateTime fechaActual)
		{
			// Same day buckets as the income series, but here amounts of zero or below are
			// counted.
			int lastDayOfMonth = DateTime.DaysInMonth(fechaActual.Year, fechaActual.Month); // Obtener el último día del mes actual
			// Declaramos 4 listas que representarán cada una los movimientos de cada semana correspondientemente
			var listaPrimeraSemanNegativo = movimientos.Where(m => m.FechaMovimiento.Day <= 7 && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe <= 0).ToList();
			var listaSegundaSemanaNegativo = movimientos.Where(m => m.FechaMovimiento.Day > 7 && m.FechaMovimiento.Day <= 14 && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe <= 0).ToList();
			var listaTerceraSemanaNegativa = movimientos.Where(m => m.FechaMovimiento.Day > 14 && m.FechaMovimiento.Day <= 21 && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe <= 0).ToList();
			var listaCuartaSemanaNegativa = movimientos.Where(m => m.FechaMovimiento.Day > 21 && m.FechaMovimiento.Day <= lastDayOfMonth && m.FechaMovimiento.Year == fechaActual.Year && m.FechaMovimiento.Month == fechaActual.Month && m.Importe <= 0).ToList();
			//En caso de que sea nula la lista asignamos un valor de 0 para que se muestre en la vista
			if (listaPrimeraSemanNegativo == null || !listaPrimeraSemanNegativo.Any())
			{
				// Placeholder days match the income series, so both series show the same four
				// labels.
				listaPrimeraSemanNegativo = GetDefaultListDay(fechaActual, 1);
			}

			if (listaSegundaSemanaNegativo == null || !listaSegundaSemanaNegativo.Any())
			{
				listaSegundaSemanaNegativo = GetDefaultListDay(fechaActual, 8);
			}

			if (listaTerceraSemanaNegativa == null || !listaTerceraSemanaNegativa.Any())
			{
				listaTerceraSemanaNegativa = GetDefaultListDay(fechaActual, 15);
			}

			if (listaCuartaSemanaNegativa == null || !listaCuartaSemanaNegativa.Any())
			{
				listaCuartaSemanaNegativa = GetDefaultListDay(fechaActual, 22);
			}

			ChartDataPointMeta puntoSemana1 = GetMovimientosPorSemana(listaPrimeraSemanNegativo);
			ChartDataPointMeta puntoSemana2 = GetMovimientosPorSemana(listaSegundaSemanaNegativo);
			ChartDataPointMeta puntoSemana3 = GetMovimientosPorSemana(listaTerceraSemanaNegativa);
			ChartDataPointMeta puntoSemana4 = GetMovimientosPorSemana(listaCuartaSemanaNegativa);

			return new List<ChartDataPointMeta>() { puntoSemana1, puntoSemana2, puntoSemana3, puntoSemana4 };
		}

		/// <summary>
		/// Needs a non-empty list because it reads semana[0]; both weekly callers guarantee this
		/// with placeholders. For example, a first movement on the 10th gets the label "8 al 14",
		/// and Valor is the sum of all amounts in the bucket.
		/// </summary>
		private static ChartDataPointMeta GetMovimientosPorSemana(List<MovimientoMeta> semana)
		{

			ChartDataPointMeta punto = new ChartDataPointMeta
			{
				Date = semana[0].FechaMovimiento,
				Fecha = ConstruirFecha(semana[0].FechaMovimiento),
				Valor = Convert.ToDouble(semana?.Sum(m => m.Importe)) // Suma de los importes de la semana
			};
			return punto;
		}

		/// <summary>
		/// Day is 1, 8, 15 or 22, all valid in every month, so the DateTime constructor cannot fail
		/// for these calls.
		/// </summary>
		private static List<MovimientoMeta> GetDefaultListDay(DateTime fechaActual, int day)
		{
			return new List<MovimientoMeta> {
				new MovimientoMeta
				{
					FechaMovimiento = new DateTime(fechaActual.Year, fechaActual.Month, day),
					Importe = 0
				}
			};
		}

		/// <summary>
		/// Dates the placeholder on the last day of the month in fechaActual's year, e.g. month 2
		/// of a leap year gets day 29.
		/// </summary>
		private static List<MovimientoMeta> GetDefaultListMonth(DateTime fechaActual, int month)
		{
			return new List<MovimientoMeta> {
				new MovimientoMeta
				{
					FechaMovimiento = new DateTime(fechaActual.Year, month, DateTime.DaysInMonth(fechaActual.Year, month)),
					Importe = 0
				}
			};
		}

		// Lista de gastos agrupados por mes y cuatrimestre
		public static List<ChartDataPointMeta> MostrarGastosPorCuatrimestres(IEnumerable<MovimientoMeta> movimientos, DateTime fechaActual)
		{
			// Months 1–4, 5–8 and 9–12 form the blocks; for example, a fechaActual in June loads
			// months 5 to 8.
			if (fechaActual.Month <= 4)
			{
				CargarGastosPorCuatrimestre(movimientos, fechaActual, 1, 2, 3, 4);
			}
			else if (fechaActual.Month >= 5 && fechaActual.Month <= 8)
			{
				CargarGastosPorCuatrimestre(movimientos, fechaActual, 5, 6, 7, 8);
			}
			else
			{
				CargarGastosPorCuatrimestre(movimientos, fechaActual, 9, 10, 11, 12);
			}

			// Reads the static lists filled by the call above, so this must come after it.
			ChartDataPointMeta puntoMes1 = GetMovimientosPorMes(primerMesNegativo);
			ChartDataPointMeta puntoMes2 = GetMovimientosPorMes(segundoMesNegativo);
			ChartDataPointMeta puntoMes3 = GetMovimientosPorMes(tercerMesNegativo);
			ChartDataPointMeta puntoMes4 = GetMovimientosPorMes(cuartoMesNegativo);

			return new List<ChartDataPointMeta>() { puntoMes1, puntoMes2, puntoMes3, puntoMes4};
		}

		/// <summary>
		/// Matches by month number and fechaActual's year only, keeping amounts of zero or below.
		/// Any of the four lists left empty is replaced with a month-end placeholder.
		/// </summary>
		private static void CargarGastosPorCuatrimestre(IEnumerable<MovimientoMeta> movimientos, DateTime fechaActual, int primerMes,
												  int segundoMes, int tercerMes, int cuartoMes)
		{
			primerMesNegativo = movimientos.Where(m => m.FechaMovimiento.Month == primerMes 
												&& m.FechaMovimiento.Year == fechaActual.Year
												&& m.Importe <= 0).ToList();
			segundoMesNegativo = movimientos.Where(m => m.FechaMovimiento.Month == segundoMes 
												&& m.FechaMovimiento.Year == fechaActual.Year
												&& m.Importe <= 0).ToList();
			tercerMesNegativo = movimientos.Where(m => m.FechaMovimiento.Month == tercerMes 
												&& m.FechaMovimiento.Year == fechaActual.Year
												&& m.Importe <= 0).ToList();
			cuartoMesNegativo = movimientos.Where(m => m.FechaMovimiento.Month == cuartoMes
												&& m.FechaMovimiento.Year == fechaActual.Year
												&& m.Importe <= 0).ToList();

			if (primerMesNegativo == null || !primerMesNegativo.Any())
			{
				primerMesNegativo = GetDefaultListMonth(fechaActual, primerMes);
			}
			if (segundoMesNegativo == null || !segundoMesNegativo.Any())
			{
				segundoMesNegativo = GetDefaultListMonth(fechaActual, segundoMes);
			}
			if (tercerMesNegativo == null || !tercerMesNegativo.Any())
			{
				tercerMesNegativo = GetDefaultListMonth(fechaActual, tercerMes);
			}
			if (cuartoMesNegativo == null || !cuartoMesNegativo.Any())
			{
				cuartoMesNegativo = GetDefaultListMonth(fechaActual, cuartoMes);
			}
		}

		// Lista de ingresos agrupados por mes y cuatrimestre
		public static List<ChartDataPointMeta> MostrarIngresosPorCuatrimestres(IEnumerable<MovimientoMeta> movimientos, DateTime fechaActual)
		{
			if (fechaActual.Month <= 4)
			{
				CargarIngresosPorCuatrimestre(movimientos, fechaActual, 1, 2, 3, 4);
			}
			else if (fechaActual.Month >= 5 && fechaActual.Month <= 8)
			{
				CargarIngresosPorCuatrimestre(movimientos, fechaActual, 5, 6, 7, 8);
			}
			else
			{
				CargarIngresosPorCuatrimestre(movimientos, fechaActual, 9, 10, 11, 12);
			}

			ChartDataPointMeta puntoMes1 = GetMovimientosPorMes(primerMesPositivo);
			ChartDataPointMeta puntoMes2 = GetMovimientosPorMes(segundoMesPositivo);
			ChartDataPointMeta puntoMes3 = GetMovimientosPorMes(tercerMesPositivo);
			ChartDataPointMeta puntoMes4 = GetMovimientosPorMes(cuartoMesPositivo);

			return new List<ChartDataPointMeta>() { puntoMes1, puntoMes2, puntoMes3, puntoMes4 };
		}

		/// <summary>
		/// Keeps amounts of zero or above. In four-month mode a zero amount therefore counts in
		/// both the income and the expense series, unlike weekly mode.
		/// </summary>
		private static void CargarIngresosPorCuatrimestre(IEnumerable<MovimientoMeta> movimientos, DateTime fechaActual, int primerMes,
														  int segundoMes, int tercerMes, int cuartoMes)
		{
			primerMesPositivo = movimientos.Where(m => m.FechaMovimiento.Month == primerMes
													&& m.FechaMovimiento.Year == fechaActual.Year 
													&& m.Importe >= 0).ToList();
			segundoMesPositivo = movimientos.Where(m => m.FechaMovimiento.Month == segundoMes 
													&& m.FechaMovimiento.Year == fechaActual.Year
													&& m.Importe >= 0).ToList();
			tercerMesPositivo = movimientos.Where(m => m.FechaMovimiento.Month == tercerMes 
													&& m.FechaMovimiento.Year == fechaActual.Year
													&& m.Importe >= 0).ToList();
			cuartoMesPositivo = movimientos.Where(m => m.FechaMovimiento.Month == cuartoMes
													&& m.FechaMovimiento.Year == fechaActual.Year
													&& m.Importe >= 0).ToList();

			// Placeholders guarantee that GetMovimientosPorMes always finds an element at index 0.
			if (primerMesPositivo == null || !primerMesPositivo.Any())
			{
				primerMesPositivo = GetDefaultListMonth(fechaActual, primerMes);
			}
			if (segundoMesPositivo == null || !segundoMesPositivo.Any())
			{
				segundoMesPositivo = GetDefaultListMonth(fechaActual, segundoMes);
			}
			if (tercerMesPositivo == null || !tercerMesPositivo.Any())
			{
				tercerMesPositivo = GetDefaultListMonth(fechaActual, tercerMes);
			}
			if (cuartoMesPositivo == null || !cuartoMesPositivo.Any())
			{
				cuartoMesPositivo = GetDefaultListMonth(fechaActual, cuartoMes);
			}
		}

		/// <summary>
		/// Resolves the localization service from the MvvmCross container on every call. The
		/// CultureInfo constructor throws if the returned name is not a known culture.
		/// </summary>
		private static ChartDataPointMeta GetMovimientosPorMes(List<MovimientoMeta> mes)
		{
			var culture = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
			// Fecha is the culture's abbreviated month name with any dots removed, so a name
			// written as "sept." becomes "sept".
			ChartDataPointMeta punto = new ChartDataPointMeta
			{
				Date = mes[0].FechaMovimiento,
				Fecha = mes[0].FechaMovimiento.ToString("MMM", culture).Replace(".", string.Empty),
				Valor = Convert.ToDouble(mes?.Sum(m => m.Importe))
			};
			return punto;
		}

		/// <summary>
		/// Turns a day into its week-bucket label. The last bucket ends at the month's length, e.g.
		/// day 25 of a 30-day month gives "22 al 30".
		/// </summary>
		private static string ConstruirFecha(DateTime fechaReal)
		{
			string dias;
			int lastDayOfMonth = DateTime.DaysInMonth(fechaReal.Year, fechaReal.Month);
			if(fechaReal.Day <= 7)
			{
				dias = "1 al 7";
			}
			else if (fechaReal.Day > 7 && fechaReal.Day <= 14)
			{
				dias = "8 al 14";
			}
			else if (fechaReal.Day > 14 && fechaReal.Day <= 21)
			{
				dias = "15 al 21";
			}
			else
				dias = $"22 al {lastDayOfMonth}";

			return dias;
		}

		/// <summary>
		/// Takes the largest value from the income series and the smallest from the expense series. The maximum is never
		/// below 0 and the minimum never above 0, so an empty or all-zero series gives max 0 and
		/// min 0.
		/// </summary>
		private static void CompletarAnotacion(InformeMetasViewModel viewModel)
		{
			var anotacionValor = 0d;
			var valorMax = 0d;
			// The count check is needed because Max and Min throw on an empty sequence.
			var valorMax2 = viewModel.Ingresos.Valores.Count() > 0 ? viewModel.Ingresos.Valores.Select(v => v.Valor).Max() : 0;
			valorMax = Math.Max(valorMax2, anotacionValor);
			var valorMin = 0d;
			var valorMin2 = viewModel.Gastos.Valores.Count() > 0 ? viewModel.Gastos.Valores.Select(v => v.Valor).Min() : 0;
			valorMin = Math.Min(valorMin2, valorMin);

			// The overload turns these extremes into axis limits and the annotation.
			CompletarAnotacion(viewModel, valorMax, valorMin);
		}

		/// <summary>
		/// min is forced to 0 or below before use. ChartMaxValue is assigned only when max is
		/// positive; otherwise it keeps its previous value.
		/// </summary>
		private static void CompletarAnotacion(InformeMetasViewModel viewModel, double max, double min)
		{
			min = Math.Min(min, 0);
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
			// neighbour, e.g. min -200 gives -210 and min 0 gives 0.
			viewModel.ChartMinValue = Convert.ToInt32(min * 1.05); // Le incrementamos un poco su valor para que se vea la raya del 0

			if (max > 0)
			{
				// Counts the digits of max after Convert.ToInt32 rounding, e.g. 1234.5 becomes
				// 1234, which has 4 digits and gives valueToRemove 100. A max beyond the int range
				// makes Convert.ToInt32 throw an OverflowException.
				int numberOfDigits = Convert.ToInt32(max).ToString().Length;
				int round = 2;

				double valueToRemove = 1;

				if (((numberOfDigits - round) > 0))
				{
					valueToRemove = Math.Pow(10, numberOfDigits - round);
				}

				viewModel.AnotacionValor = max / valueToRemove * valueToRemove;
				// The number is formatted with the current culture's default double format,
				// followed by the euro sign.
				viewModel.AnotacionString = $"{viewModel.AnotacionValor} €";

				// For example, an annotation of 1000 with a min of -200 gives 1000 + 1200 × 0.15 =
				// 1180.
				viewModel.ChartMaxValue = viewModel.AnotacionValor + (viewModel.AnotacionValor - min) * 0.15; // Le damos un margen del 15 % para que se pueda ver correctamente el pop-up

			}
			else
			{
				// With no positive income, the annotation is cleared to 0 and an empty string.
				viewModel.AnotacionValor = 0;
				viewModel.AnotacionString = "";
			}

		}
		#endregion
	}
}
