/*
 * Builds the spending-over-time chart report from a GastosResponse. CreateFromResponse filters out
 * error and no-data responses, then picks a weekly, monthly or yearly builder from the
 * periodicity. Each builder turns every grouping into a point whose Total is the negated net. The
 * monthly and yearly builders pad the chart with NaN placeholder points so the grid covers whole
 * weeks or the rest of the year. UpdateGradientValue then scales each real point onto a log-based
 * gradient. BuildTotalString formats the amount labels, and the three Calcula helpers produce the
 * padding days for the monthly view.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers.Models;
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
  public class InformeFinanzasPorDistribucionViewModel : InformeFinanzasBaseViewModel
  {
    #region Variables privadas

    /// <summary>
    /// Points in display order; padding points carry NaN Total and Gradiente and an empty
    /// TotalString.
    /// </summary>
    private ChartSerieDistribucionesPfm _serie;
    private MvxCommand<ChartDistribucionPfm> _seleccionarFechaCommand;

    #endregion

    #region Constructor

    public InformeFinanzasPorDistribucionViewModel()
    {
      // Default report type, kept by CreateEmpty; each builder sets the type that matches its
      // periodicity.
      TipoInforme = TipoInformePfm.DistribucionGastoMes;
    }

    #endregion

    #region Propiedades públicas

    public ChartSerieDistribucionesPfm Serie
    {
      get => _serie; set => SetProperty(ref _serie, value);
    }

    public MvxCommand<ChartDistribucionPfm> SeleccionarFechaCommand
    {
      get => _seleccionarFechaCommand; set => SetProperty(ref _seleccionarFechaCommand, value);
    }

    #endregion

    #region Métodos estáticos

    /// <summary>
    /// Always typed as the monthly distribution, whatever periodicity was requested.
    /// </summary>
    internal static InformeFinanzasPorDistribucionViewModel CreateEmpty()
    {
      return new InformeFinanzasPorDistribucionViewModel
      {
        TipoInforme = TipoInformePfm.DistribucionGastoMes,
        Titulo = "Distribución del gasto",
        HasErrors = true,
        ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos"),
        Serie = new ChartSerieDistribucionesPfm
        {
          Nombre = "Gastos",
          Valores = new List<ChartDistribucionPfm>()
        },
      };
    }

    internal static InformeFinanzasPorDistribucionViewModel CreateWithError(Exception error)
    {
      return CreateWithError(error.Message);
    }

    internal static InformeFinanzasPorDistribucionViewModel CreateWithError(string error)
    {
      // Starts from CreateEmpty, so error reports also carry an empty series and the shared
      // localized access-error text.
      InformeFinanzasPorDistribucionViewModel ret = CreateEmpty();

      ret.HasErrors = true;
      ret.ErrorMessage = ret.GetLocalizedSharedText("ErrorAccesoPFM");

      return ret;
    }

    internal static InformeFinanzasPorDistribucionViewModel CreateFromResponse(GastosResponse response,
      PeriodicidadFinanzas periodicidad)
    {
      // The error check runs before the null check because it needs a non-null response. A
      // response flagged GastosNoData is treated like a missing one. Periodicities other than
      // weekly, monthly or yearly produce an error report.
      if (response != null && response.HasErrors) return CreateWithError(response.ErrorString);
      if (response == null || response.GastosNoData) return CreateEmpty();

      switch (periodicidad.TipoPeriodicidad)
      {
        case TipoPeriodicidad.Semanal: return CreateFromResponseSemanal(response);
        case TipoPeriodicidad.Mensual: return CreateFromResponseMensual(response);
        case TipoPeriodicidad.Anual: return CreateFromResponseAnual(response);
        default: return CreateWithError(new NotSupportedException("Periodicidad no soportada."));
      }
    }

    private static InformeFinanzasPorDistribucionViewModel CreateFromResponseAnual(GastosResponse response)
    {
      // Month labels use the culture name from the localization service, resolved through the
      // MvvmCross IoC container.
      var culture = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
      var chartValues = new List<ChartDistribucionPfm>();
      var maxValue = 0.0;
      var minValue = 0.0;

      var n = 0;
      // Groupings are sorted by date, so n ends as the month of the latest grouping and the
      // padding below continues from there.
      foreach (var gasto in response.Gastos.Agrupaciones.OrderBy(agrup => agrup.Fecha))
      {
        // Spending arrives as a negative net and is negated into a positive amount; maxValue keeps
        // the largest amount, starting from 0.
        var importe = -gasto.Neto;
        var currentDate = gasto.Fecha;
        n = currentDate.Month;
        if (importe > maxValue) maxValue = importe;
        if (importe < minValue && importe > double.Epsilon) minValue = importe;
        // The label is the abbreviated month name in that culture with any periods removed.
        chartValues.Add(new ChartDistribucionPfm
        {
          FechaInicio = gasto.Fecha,
          FechaFin = gasto.Fecha.AddMonths(1).AddDays(-1), // últimod dia del mes
          FechaString = gasto.Fecha.ToString("MMM", culture).Replace(".", string.Empty),
          Total = importe,
          TotalString = BuildTotalString(importe),
          Gradiente = double.NaN,
          ImporteDiscreto = "** €",
          ImporteDiscretoVisible =App.OcultarInfoSensibleGeneral ?? false,

        });
      }

      // Pads the rest of the current calendar year with empty months. If the last grouping falls
      // in September, October to December are added with NaN totals. With no groupings n stays 0
      // and all twelve months are placeholders.
      for (int m = n + 1; m <= 12; m++)
      {
        var currentDate = new DateTime(DateTime.Today.Year, m, 1);
        chartValues.Add(new ChartDistribucionPfm { FechaInicio = currentDate, FechaFin = currentDate.AddMonths(1), FechaString = currentDate.ToString("MMM", culture).Replace(".", string.Empty), Total = double.NaN, TotalString = string.Empty, Gradiente = double.NaN });
      }

      // Limita los valores de los gradientes al rango de valor del intervalo
      UpdateGradientValue(chartValues, minValue, maxValue);


      return new InformeFinanzasPorDistribucionViewModel
      {
        Titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("TituloInformeDistribucionGastoAnual"),
        TipoInforme = TipoInformePfm.DistribucionGastoAño,
        Serie = new ChartSerieDistribucionesPfm
        {
          Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"),
          Valores = chartValues
        },
      };
    }

    private static InformeFinanzasPorDistribucionViewModel CreateFromResponseSemanal(GastosResponse response)
    {
      // En este referencia a los datos originales puntos de la gráfica
      var chartValues = new List<ChartDistribucionPfm>();
      var maxValue = 0.0;
      var minValue = 0.0;
      // Adds one point per grouping in the order the response lists them, with no padding; the
      // label is the first character of the weekday name.
      foreach (var gasto in response.Gastos.Agrupaciones)
      {
        var importe = -gasto.Neto;
        if (importe > maxValue) maxValue = importe;
        if (importe < minValue && importe > double.Epsilon) minValue = importe;
        chartValues.Add(new ChartDistribucionPfm
        {
          FechaInicio = gasto.Fecha,
          FechaFin = gasto.Fecha.AddDays(1),
          FechaString = gasto.Fecha.DiaSemana().Substring(0, 1), // LUN, MAR, MIÉ, JUE, VIE, SÁB y DOM se muestran así.
          Total = importe,
          TotalString = BuildTotalString(importe),
          Gradiente = double.NaN,
          ImporteDiscreto = "** €",
          ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,

        });
      }

      // Limita los valores de los gradientes al rango de valor del intervalo
      UpdateGradientValue(chartValues, minValue, maxValue);

      return new InformeFinanzasPorDistribucionViewModel
      {
        Titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("TituloInformeDistribucionGastoSemanal"),
        TipoInforme = TipoInformePfm.DistribucionGastoSemana,
        Serie = new ChartSerieDistribucionesPfm
        {
          Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"),
          Valores = chartValues
        },
      };
    }

    private static InformeFinanzasPorDistribucionViewModel CreateFromResponseMensual(GastosResponse response)
    {
      // En este referencia a los datos originales puntos de la gráfica
      var chartValues = new List<ChartDistribucionPfm>();

      DateTime currentDate = DateTime.MinValue;
      var maxValue = 0.0;
      var minValue = 0.0;
      // With no groupings the chart stays empty, and the report is still returned without an error
      // flag.
      if (response.Gastos.Agrupaciones.Any())
      {
        // Groupings are used in the order the response gives them. The first grouping's date
        // anchors the leading padding, and the last one anchors the trailing padding.
        currentDate = response.Gastos.Agrupaciones.First().Fecha;

        // Calcula todos los valores previos a la fecha del primer valor recibido para tener relleno con datos vacíos.
        var mesAnteriorValues = CalculaValoresMesAnterior(currentDate);
        chartValues.AddRange(mesAnteriorValues);

        foreach (var gasto in response.Gastos.Agrupaciones)
        {
          var importe = -gasto.Neto;
          if (importe > maxValue) maxValue = importe;
          if (importe < minValue && importe > double.Epsilon) minValue = importe;
          chartValues.Add(new ChartDistribucionPfm
          {
            FechaInicio = gasto.Fecha,
            FechaFin = gasto.Fecha.AddDays(1),
            FechaString = gasto.Fecha.Day.ToString(),
            Total = importe,
            TotalString = BuildTotalString(importe),
            Gradiente = double.NaN,
            ImporteDiscreto = "** €",
            ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,

          });
          // Remembers the latest grouping's date so the trailing padding starts the day after it.
          currentDate = gasto.Fecha;
        }

        //calcula los valores del resto del mes
        var mesActualRestoValues = CalculaValoresRestoMes(currentDate.AddDays(1));
        chartValues.AddRange(mesActualRestoValues);

        // After the month padding, the last point is the month's final day, so the week padding
        // starts on the next month's 1st. A month ending on a Thursday gets Friday to Sunday
        // appended, labeled 1, 2 and 3.
        currentDate = chartValues.Last().FechaInicio; //Fecha del último valor relevante del chart.
        var mesActualMostrarSigienteRestoSemana = CalculaValoresRestoSemana(currentDate.AddDays(1));
        chartValues.AddRange(mesActualMostrarSigienteRestoSemana);
      }

      // Limita los valores de los gradientes al rango de valor del intervalo
      UpdateGradientValue(chartValues, minValue, maxValue);

      return new InformeFinanzasPorDistribucionViewModel
      {
        Titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("TituloInformeDistribucionGastoMensual"),
        TipoInforme = TipoInformePfm.DistribucionGastoMes,
        Serie = new ChartSerieDistribucionesPfm
        {
          Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"),
          Valores = chartValues
        },
      };
    }

    /// <summary>
    /// Walks back from the given date to the nearest Monday (the date itself if it is a Monday),
    /// then emits one NaN placeholder per day until it reaches a 1st. For a Wednesday the 1st, this
    /// adds the previous month's last Monday and Tuesday; for a Monday the 1st, it adds nothing.
    /// The loop stops on the day number, so the argument is expected to be a 1st.
    /// </summary>
    private static IEnumerable<ChartDistribucionPfm> CalculaValoresMesAnterior(DateTime fechaDia1)
    {
      DateTime currentDate = fechaDia1;
      while (currentDate.DayOfWeek != DayOfWeek.Monday)
      {
        currentDate = currentDate.AddDays(-1);
      }
      var retValues = new List<ChartDistribucionPfm>();
      while (currentDate.Day != 1)
      {
        retValues.Add(new ChartDistribucionPfm()
        {
          FechaInicio = currentDate,
          FechaFin = currentDate.AddDays(1),
          FechaString = currentDate.Day.ToString(),
          Total = double.NaN,
          TotalString = string.Empty,
          Gradiente = double.NaN,
        });
        currentDate = currentDate.AddDays(1);
      }
      return retValues;
    }

    /// <summary>
    /// Emits placeholders from the given date to the end of its month and stops at the next 1st. If
    /// the date is already a 1st, as when the data ends on the month's last day, nothing is added.
    /// </summary>
    private static IEnumerable<ChartDistribucionPfm> CalculaValoresRestoMes(DateTime ultimaFecha)
    {
      DateTime currentDate = ultimaFecha;
      var retValues = new List<ChartDistribucionPfm>();
      while (currentDate.Day != 1)
      {
        retValues.Add(new ChartDistribucionPfm()
        {
          FechaInicio = currentDate,
          FechaFin = currentDate.AddDays(1),
          FechaString = currentDate.Day.ToString(),
          Total = double.NaN,
          TotalString = string.Empty,
          Gradiente = double.NaN,
        });
        currentDate = currentDate.AddDays(1);
      }
      return retValues;
    }

    /// <summary>
    /// Emits placeholders until the next Monday so the last row is a complete Monday-to-Sunday
    /// week; starting on a Monday adds nothing. Labels are the day numbers of the new month.
    /// </summary>
    private static IEnumerable<ChartDistribucionPfm> CalculaValoresRestoSemana(DateTime fecha)
    {
      DateTime currentDate = fecha;
      var retValues = new List<ChartDistribucionPfm>();
      while (currentDate.DayOfWeek != DayOfWeek.Monday)
      {
        retValues.Add(new ChartDistribucionPfm()
        {
          FechaInicio = currentDate,
          FechaFin = currentDate.AddDays(1),
          FechaString = currentDate.Day.ToString(),
          Total = double.NaN,
          TotalString = string.Empty,
          Gradiente = double.NaN,
        });
        currentDate = currentDate.AddDays(1);
      }

      return retValues;
    }

    /// <summary>
    /// NaN, zero and negative amounts all read 0€. Amounts between zero and 1 are raised to 1 so
    /// small spending never shows as 0€. Other values are rounded to whole units with the current
    /// culture's group separators: 1234.6 gives 1,235€ in an English culture.
    /// </summary>
    private static string BuildTotalString(double value)
    {
      if (double.IsNaN(value) || value < double.Epsilon) return "0€";
      if (value < 1) value = 1;
      return value.ToString("N0") + "€";
    }

    /// <summary>
    /// Maps each real point's Total onto a log10 scale between minValue and maxValue, where values
    /// of 1 or less count as log 0. With minValue 0 and maxValue 1000 the range is 3, so a Total of
    /// 100 gets 2/3, 1000 gets 1 and 0.5 gets 0. Points with a NaN Total get a NaN gradient. The
    /// items are modified in place, so the list must already hold its final points.
    /// </summary>
    private static void UpdateGradientValue(IEnumerable<ChartDistribucionPfm> valores, double minValue, double maxValue)
    {
      var minLog = 0.0;
      var maxLog = 0.0;

      if (minValue > 1)
        minLog = Math.Log10(minValue);

      if (maxValue > 1)
        maxLog = Math.Log10(maxValue);

      var range = maxLog - minLog;
      foreach (var value in valores)
      {
        if (!double.IsNaN(value.Total))
        {
          value.Gradiente = 0;
          // When the range is empty, for example when every amount is 1 or less, all real points
          // keep gradient 0 instead of dividing by zero.
          if (range > double.Epsilon)
          {
            var target = minLog;
            if (value.Total > 1)
              target = Math.Log10(value.Total);
            value.Gradiente = (target - minLog) / range;
          }
        }
        else
        {
          value.Gradiente = double.NaN;
        }
      }
    }
    #endregion
  }
}
