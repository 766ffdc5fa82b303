/*
 * Builds the view model behind an income and expenses chart report. Static factories turn service
 * responses into date-labelled series of points for income, spending, net and excluded amounts, or
 * produce empty or error reports. The response factories label points by the report's periodicity
 * and call CompletarAnotacion, which derives the axis bounds and a rounded reference value from
 * the series (the plain income/expense factory skips it when there is no data). The two
 * non-comparative response factories also preselect the last point. Later, SetFechaSeleccionada
 * formats the chosen period as text and moves ValorSeleccionado to the matching point, reading
 * Periodicidad and the series, so these must already be set.
 */
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
  public class InformeFinanzasViewModel : InformeFinanzasBaseViewModel
  {
    private ChartSeriePfm _ingresos;
    private ChartSeriePfm _gastos;
    private ChartSeriePfm _netos;
    private ChartSeriePfm _excluidos;
    private int _anotacionValor;
    private string _anotacionString = "";
    /// <summary>
    /// Starts at 1 and is replaced only when the largest plotted value is above zero, so a report
    /// with no positive values keeps its previous ceiling.
    /// </summary>
    private double _charMaxValue = 1;
    private double _chartMinValue;
    private PeriodicidadFinanzas _periodicidad;
    private string _fechaSeleccionadaAsString;
    private string fechaSeleccionada;
    /// <summary>
    /// Backs the read-only ValorSeleccionado and is written only through SetValorSeleccionado,
    /// which raises the change notification itself.
    /// </summary>
    private ChartDataPointPfm _valorSeleccionado;

    private MvxCommand<ChartDataPointPfm> _seleccionarValorCommand;
    private IMvxCommand _compararCommand;
    private bool _isEmpty = false;
    private string _emptyMessage = "";

    public ChartSeriePfm Ingresos
    {
      get => _ingresos;
      set => SetProperty(ref _ingresos, value);
    }
    public ChartSeriePfm Gastos
    {
      get => _gastos;
      set => SetProperty(ref _gastos, value);
    }
    public ChartSeriePfm Netos
    {
      get => _netos;
      set => SetProperty(ref _netos, value);
    }
    public ChartSeriePfm Excluidos
    {
      get => _excluidos;
      set => SetProperty(ref _excluidos, value);
    }

    public int AnotacionValor
    {
      get => _anotacionValor;
      set => SetProperty(ref _anotacionValor, value);
    }

    public string AnotacionString
    {
      get => _anotacionString;
      private set => SetProperty(ref _anotacionString, value);
    }
    public double ChartMaxValue
    {
      get => _charMaxValue;
      private set => SetProperty(ref _charMaxValue, value);
    }
    public double ChartMinValue
    {
      get => _chartMinValue;
      private set => SetProperty(ref _chartMinValue, value);
    }

    public PeriodicidadFinanzas Periodicidad
    {
      get => _periodicidad;
      private set => SetProperty(ref _periodicidad, value);
    }

    public string FechaSeleccionadaAsString
    {
      get => _fechaSeleccionadaAsString;
      private set => SetProperty(ref _fechaSeleccionadaAsString, value);
    }

    public string FechaSeleccionada
    {
      get => fechaSeleccionada;
      set => SetProperty(ref fechaSeleccionada, value);
    }

    public ChartDataPointPfm ValorSeleccionado => _valorSeleccionado;

    public MvxCommand<ChartDataPointPfm> SeleccionarValorCommand
    {
      get => _seleccionarValorCommand;
      internal set => SetProperty(ref _seleccionarValorCommand, value);
    }

    public IMvxCommand CompararCommand
    {
      get => _compararCommand;
      set => SetProperty(ref _compararCommand, value);
    }

    public bool IsEmpty
    {
      get => _isEmpty;
      set => SetProperty(ref _isEmpty, value);
    }

    public string EmptyMessage
    {
      get => _emptyMessage;
      set => SetProperty(ref _emptyMessage, value);
    }


    /// <summary>
    /// Formats the selected period according to Periodicidad's type, then selects the matching
    /// point. Monthly and yearly types require fecha to be the first day of the period. The range
    /// type formats Periodicidad's own bounds instead of fecha.
    /// </summary>
    internal void SetFechaSeleccionada(DateTime fecha)
    {
      var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
      IFormatProvider provider = _formatProvider;
      switch (Periodicidad.TipoPeriodicidad)
      {
        case TipoPeriodicidad.Semanal:
          FechaSeleccionadaAsString = RangoFechaParaSemana(fecha, provider);
          break;
        case TipoPeriodicidad.Mensual:
          FechaSeleccionadaAsString = RangoFechaParaMes(fecha, provider);
          // Only the monthly case also fills FechaSeleccionada, as day/abbreviated month/year in
          // upper case without dots; other types leave it unchanged.
          FechaSeleccionada = fecha.ToString("dd/MMM/yyyy", _formatProvider).ToUpper().Replace(".", "");
          break;
        case TipoPeriodicidad.Anual:
          FechaSeleccionadaAsString = RangoFechaParaAño(fecha, provider);
          break;
        case TipoPeriodicidad.RangoFechas:
          FechaSeleccionadaAsString = RangoFechaParaRangos(Periodicidad, provider);
          break;
        default:
          FechaSeleccionadaAsString = RangoFechaParaDesconocido(fecha, provider);
          break;
      }
      SetValorSeleccionado(fecha);
    }

    private string RangoFechaParaSemana(DateTime fecha, IFormatProvider provider)
    {
      // The range runs seven days forward: a week starting 28 January ends 4 February. The label
      // shows both day numbers but only the end date's month name, so a week that crosses a month
      // boundary names only the later month.
      var finSemanaComprobada = fecha.AddDays(7);
      return $"Del {fecha.Day} al {finSemanaComprobada.Day} de {finSemanaComprobada.ToString("MMMM", provider)}";
    }

    private string RangoFechaParaMes(DateTime fecha, IFormatProvider provider)
    {
      // Any day other than the 1st throws, which leaves SetFechaSeleccionada before
      // FechaSeleccionada or the selected point change.
      if (fecha.Day != 1)
        throw new ArgumentException("Fecha invalida. Se esperaba día 1.", nameof(fecha));
      // Last day of the month, e.g. 1 March gives 31 March; only its month name and two-digit year
      // are shown, upper-cased and without dots.
      var finMes = fecha.AddMonths(1).AddDays(-1);
      return string.Format(finMes.ToString("MMMM yy", provider)).Replace(".", "").ToUpper();
    }

    private string RangoFechaParaAño(DateTime fecha, IFormatProvider provider)
    {
      if (fecha.Day != 1 || fecha.Month != 1)
        throw new ArgumentException("Fecha invalida. Se esperaba día 1 de Enero.", nameof(fecha));
      // Adding a year and stepping back a day lands on 31 December of the same year, so the label
      // is just fecha's year.
      var finAño = fecha.AddYears(1).AddDays(-1);
      return $"{finAño.Year}";
    }

    private string RangoFechaParaRangos(PeriodicidadFinanzas periodicidad, IFormatProvider provider)
    {
      // Ignores fecha: the label comes from the period's own start and end, each as day,
      // abbreviated month and year, upper-cased without dots.
      return $"{periodicidad.FechaInicio.ToString("dd MMM yyyy", provider).Replace(".", "").ToUpper()} - {periodicidad.FechaFin.ToString("dd MMM yyyy", provider).Replace(".", "").ToUpper()}";
    }

    private string RangoFechaParaDesconocido(DateTime fecha, IFormatProvider provider)
    {
      // Only the start is known, so the end is shown as a question mark.
      return $"{fecha.ToString("dd MMM yyyy", provider).Replace(".", "").ToUpper()} - ?";
    }

    private void SetValorSeleccionado(DateTime fecha)
    {
      ChartDataPointPfm valorSeleccionado = null;

      IEnumerable<ChartDataPointPfm> dataPoints = null;

      // Series are tried in the order spending, income, net, excluded, and the first one with any
      // point supplies the candidates. Gastos, Ingresos and Netos are dereferenced directly and
      // must be non-null here; only Excluidos may be null.
      if (Gastos.Valores != null && Gastos.Valores.Any())
        dataPoints = Gastos.Valores;
      else if (Ingresos.Valores != null && Ingresos.Valores.Any())
        dataPoints = Ingresos.Valores;
      else if (Netos.Valores != null && Netos.Valores.Any())
        dataPoints = Netos.Valores;
      else if (Excluidos?.Valores != null && Excluidos.Valores.Any())
        dataPoints = Excluidos.Valores;

      // Matches on year, month and day only, so any time-of-day part is ignored. With no match, or
      // with no non-empty series, the result is null.
      valorSeleccionado = dataPoints?.FirstOrDefault(x => x.Date.Year == fecha.Year && x.Date.Month == fecha.Month && x.Date.Day == fecha.Day);

      SetValorSeleccionado(valorSeleccionado);
    }

    private void SetValorSeleccionado(ChartDataPointPfm value)
    {
      // A null candidate leaves the current selection in place, and reassigning the same instance
      // raises no notification.
      if (value == null || _valorSeleccionado == value)
        return;
      _valorSeleccionado = value;
      RaisePropertyChanged(() => ValorSeleccionado);
    }

    private void SeleccionaUltimoValor()
    {
      // Prefers income's last point, then spending, net and excluded. LastOrDefault on an empty
      // list yields null, so empty series fall through to the next one. This order differs from
      // the one SetValorSeleccionado(DateTime) uses.
      var valorSeleccionado = Ingresos?.Valores?.LastOrDefault() ?? Gastos?.Valores?.LastOrDefault() ?? Netos?.Valores?.LastOrDefault() ?? Excluidos?.Valores?.LastOrDefault();
      if (valorSeleccionado != null)
        SetValorSeleccionado(valorSeleccionado);
    }

    /// <summary>
    /// A generic placeholder report flagged with the no-data message, with three empty series, no
    /// Excluidos series and a default Periodicidad.
    /// </summary>
    internal static InformeFinanzasViewModel CreateEmpty()
    {
      return new InformeFinanzasViewModel
      {
        TipoInforme = TipoInformePfm.IngresosGastos,
        Titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("InformeIngresosGastos"),
        HasErrors = true,
        ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos"),
        Ingresos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Ingresos"), Valores = new List<ChartDataPointPfm>() },
        Gastos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"), Valores = new List<ChartDataPointPfm>() },
        Netos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Neto"), Valores = new List<ChartDataPointPfm>() }
      };
    }
    /// <summary>
    /// Same as CreateEmpty, but the title follows the report type: the three spending-distribution
    /// types get their own titles, and any other type falls back to the income/expense title.
    /// </summary>
    internal static InformeFinanzasViewModel CreateEmptyConInforme(TipoInformePfm tipoInforme)
    {
      string titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("InformeIngresosGastos");
      switch (tipoInforme)
      {
        case TipoInformePfm.DistribucionGastoAño:
          titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("TituloInformeDistribucionGastoAnual");
          break;
        case TipoInformePfm.DistribucionGastoMes:
          titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("TituloInformeDistribucionGastoMensual");
          break;
        case TipoInformePfm.DistribucionGastoSemana:
          titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("TituloInformeDistribucionGastoSemanal");
          break;
        default:
          titulo = new BaseLocatizationViewModel().GetLocalizedSharedText("InformeIngresosGastos");
          break;
      }
      return new InformeFinanzasViewModel
      {
        TipoInforme = tipoInforme,
        Titulo = titulo,
        HasErrors = true,
        ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos"),
        Ingresos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Ingresos"), Valores = new List<ChartDataPointPfm>() },
        Gastos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"), Valores = new List<ChartDataPointPfm>() },
        Netos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Neto"), Valores = new List<ChartDataPointPfm>() }
      };
    }
    /// <summary>
    /// error must be non-null, because its Message is read before delegating.
    /// </summary>
    internal static InformeFinanzasViewModel CreateWithErrorConInforme(Exception error, TipoInformePfm tipoInforme) => CreateWithErrorConInforme(error.Message, tipoInforme);
    /// <summary>
    /// Starts from the typed empty report, then sets ErrorMessage from the localized access-error
    /// key.
    /// </summary>
    internal static InformeFinanzasViewModel CreateWithErrorConInforme(string errorString, TipoInformePfm tipoInforme)
    {
      InformeFinanzasViewModel emptyReport = CreateEmptyConInforme(tipoInforme);
      emptyReport.HasErrors = true;
      emptyReport.ErrorMessage = emptyReport.GetLocalizedSharedText("ErrorAccesoPFM");
      return emptyReport;
    }
    internal static InformeFinanzasViewModel CreateWithError(Exception error) => CreateWithError(error.Message);
    /// <summary>
    /// Same as the typed variant, but built on the generic CreateEmpty report.
    /// </summary>
    internal static InformeFinanzasViewModel CreateWithError(string errorString)
    {
      InformeFinanzasViewModel emptyReport = CreateEmpty();
      emptyReport.HasErrors = true;
      emptyReport.ErrorMessage = emptyReport.GetLocalizedSharedText("ErrorAccesoPFM");
      return emptyReport;
    }

    /// <summary>
    /// Comparative report: each series holds the points of two periods, each point labelled with
    /// its own period's periodicity. The title is the selected category's name. No point is
    /// preselected.
    /// </summary>
    internal static InformeFinanzasViewModel CreateFromResponse(ComparativaIngresosGastosResponse response, PeriodicidadFinanzas periodicidad, PeriodicidadFinanzas periodicidadComparada, int categoriaId)
    {
      // A response that reports errors becomes the generic error report.
      if (response != null && response.HasErrors)
      {
        return CreateWithError(response.ErrorString);
      }

      var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
      IFormatProvider formatProvider = new CultureInfo(localizationService.GetCurrentCulture());

      // Period one's groups come first, followed by period two's. The result stays a deferred LINQ
      // query, so each enumeration re-runs the projection and rebuilds the labels.
      // CompletarAnotacion counts and scans it several times.
      var ingresos = response.IngresosGastos1.Ingresos.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabelComparativa(x.Fecha, periodicidad, formatProvider), Valor = x.Neto })
                  .Concat(response.IngresosGastos2.Ingresos.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabelComparativa(x.Fecha, periodicidadComparada, formatProvider), Valor = x.Neto }));

      // Spending is stored with Neto's sign flipped, here and in the plain factory.
      var gastos = response.IngresosGastos1.Gastos.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabelComparativa(x.Fecha, periodicidad, formatProvider), Valor = (-x.Neto) })
                  .Concat(response.IngresosGastos2.Gastos.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabelComparativa(x.Fecha, periodicidadComparada, formatProvider), Valor = (-x.Neto) }));

      var netos = response.IngresosGastos1.Neto.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabelComparativa(x.Fecha, periodicidad, formatProvider), Valor = x.Neto })
                  .Concat(response.IngresosGastos2.Neto.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabelComparativa(x.Fecha, periodicidadComparada, formatProvider), Valor = x.Neto }));

      var report = new InformeFinanzasViewModel
      {
        TipoInforme = TipoInformePfm.IngresosGastos,
        Periodicidad = periodicidad
      };

      report.Excluidos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Excluidos"), Valores = new List<ChartDataPointPfm>() };

      report.Ingresos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Ingresos"), Valores = ingresos };

      report.Gastos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"), Valores = gastos };

      report.Netos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Neto"), Valores = netos };

      
      // The name of the user's category whose id equals categoriaId, or null when none matches.
      report.Titulo = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == categoriaId)?.Nombre;

      // With Gastos (value 1), CompletarAnotacion's flag tests pass for Ingresos (0) and Gastos
      // (1) but not for Neto (2) or Excluidos (3). The bounds therefore cover income and spending
      // across both periods.
      DatosInforme datosInformeAMostrar = DatosInforme.Gastos;

      CompletarAnotacion(report, datosInformeAMostrar);

      // N.B: Ojo, cambió el requerimiento y ahora el informe comparativo comparte número de gastos, el del 1º periodo. Eliminadas las líneas de seleccionar el último valor.

      return report;
    }

    internal static InformeFinanzasViewModel CreateFromResponse(IngresosGastosResponse response, PeriodicidadFinanzas periodicidad)
    {
      // Also returns the error report when there is no current user. response itself must be
      // non-null, since its flags are read first.
      if (response.HasErrors || App.Usuario == null)
      {
        return CreateWithError(response.ErrorString);
      }
      var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
      IFormatProvider formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
      // Missing income or spending groups become empty lists, so the counts below always have a
      // list to count. netos has no such fallback and may be null.
      List<ChartDataPointPfm> ingresos = response.Ingresos?.Agrupaciones?.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabel(x.Fecha, periodicidad, formatProvider), Valor = x.Neto }).ToList() ?? new List<ChartDataPointPfm>();
      List<ChartDataPointPfm> gastos = response.Gastos?.Agrupaciones?.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabel(x.Fecha, periodicidad, formatProvider), Valor = (-x.Neto) }).ToList() ?? new List<ChartDataPointPfm>();
      List<ChartDataPointPfm> netos = response.Neto?.Agrupaciones?.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabel(x.Fecha, periodicidad, formatProvider), Valor = x.Neto }).ToList();

      var report = new InformeFinanzasViewModel
      {
        TipoInforme = TipoInformePfm.IngresosGastos,
        Periodicidad = periodicidad,
        Excluidos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Excluidos"), Valores = new List<ChartDataPointPfm>() },
        Ingresos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Ingresos"), Valores = ingresos },
        Gastos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"), Valores = gastos },
        Netos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Neto"), Valores = netos }
      };

      report.Titulo = report.GetLocalizedSharedText("InformeIngresosGastos");

      // Three outcomes. If neither income nor spending has points, the report is an error report.
      // If points exist but the response flags both as no data, IsEmpty is set with the same
      // message. Otherwise, the axis bounds and annotation are computed, and only this branch sets
      // them.
      if (report.Ingresos.Valores.Count() == 0 && report.Gastos.Valores.Count() == 0)
      {
        report.HasErrors = true;
        report.ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos");
      }
      else if (response.IngresosNoData && response.GastosNoData)
      {
        report.IsEmpty = true;
        report.EmptyMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos");
      }
      else
      {
        DatosInforme datosInformeAMostrar = DatosInforme.Gastos;

        CompletarAnotacion(report, datosInformeAMostrar);
      }
      // Runs in all three cases, so even an error or empty report gets a selected point when any
      // series has one.
      report.SeleccionaUltimoValor();

      return report;
    }
    /// <summary>
    /// Excluded-category variant: only Excluidos carries data, and the other three series are empty
    /// lists.
    /// </summary>
    internal static InformeFinanzasViewModel CreateFromResponseCategoriaExcluidos(IngresosGastosResponse response, PeriodicidadFinanzas periodicidad)
    {
      if (response.HasErrors)
      {
        return CreateWithError(response.ErrorString);
      }
      var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
      IFormatProvider formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
      List<ChartDataPointPfm> excluidos = response.Excluidos.Agrupaciones.Select(x => new ChartDataPointPfm { Date = x.Fecha, Fecha = InformeFinanzasViewModel.BuildFechaLabel(x.Fecha, periodicidad, formatProvider), Valor = x.Neto }).ToList();

      var report = new InformeFinanzasViewModel
      {
        TipoInforme = TipoInformePfm.IngresosGastos,
        Periodicidad = periodicidad
      };
      report.Excluidos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Excluidos"), Valores = excluidos };
      report.Ingresos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Ingresos"), Valores = new List<ChartDataPointPfm>() };
      report.Gastos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Gastos"), Valores = new List<ChartDataPointPfm>() };
      report.Netos = new ChartSeriePfm() { Nombre = new BaseLocatizationViewModel().GetLocalizedSharedText("Neto"), Valores = new List<ChartDataPointPfm>() };

      // Excluidos is 3, which contains the bits of every other value, so all four series are
      // scanned; the three empty ones contribute 0 to both bounds.
      DatosInforme datosInformeAMostrar = DatosInforme.Excluidos;

      CompletarAnotacion(report, datosInformeAMostrar);

      report.SeleccionaUltimoValor();

      return report;
    }

    /// <summary>
    /// Marked as flags, but the values are 0 to 3 rather than distinct bits. Ingresos is 0, so
    /// HasFlag(Ingresos) holds for any value, and Excluidos equals Gastos combined with Neto.
    /// </summary>
    [Flags]
    private enum DatosInforme
    {
      Ingresos = 0, Gastos = 1, Neto = 2, Excluidos = 3
    }

    /// <summary>
    /// Folds the largest and smallest point of each selected series into max and min, both starting
    /// at 0, so max is never negative and min never positive. An empty series contributes 0. Any
    /// series whose flag test passes is dereferenced, so its Valores must be non-null.
    /// </summary>
    private static void CompletarAnotacion(InformeFinanzasViewModel viewModel, DatosInforme datosInformeAMostrar)
    {
      var max = 0.0;
      var min = 0.0;
      if (datosInformeAMostrar.HasFlag(DatosInforme.Ingresos))
      {
        double maxI = viewModel.Ingresos.Valores.Count() > 0 ? viewModel.Ingresos.Valores.Select(v => v.Valor).Max() : 0.0;
        double minI = viewModel.Ingresos.Valores.Count() > 0 ? viewModel.Ingresos.Valores.Select(v => v.Valor).Min() : 0.0;

        max = Math.Max(maxI, max);
        min = Math.Min(minI, min);
      }
      if (datosInformeAMostrar.HasFlag(DatosInforme.Gastos))
      {
        double maxG = viewModel.Gastos.Valores.Count() > 0 ? viewModel.Gastos.Valores.Select(v => v.Valor).Max() : 0.0;
        double minG = viewModel.Gastos.Valores.Count() > 0 ? viewModel.Gastos.Valores.Select(v => v.Valor).Min() : 0.0;

        max = Math.Max(maxG, max);
        min = Math.Min(minG, min);
      }
      if (datosInformeAMostrar.HasFlag(DatosInforme.Neto))
      {
        double maxN = viewModel.Netos.Valores.Count() > 0 ? viewModel.Netos.Valores.Select(v => v.Valor).Max() : 0.0;
        double minN = viewModel.Netos.Valores.Count() > 0 ? viewModel.Netos.Valores.Select(v => v.Valor).Min() : 0.0;

        max = Math.Max(maxN, max);
        min = Math.Min(minN, min);
      }
      if (datosInformeAMostrar.HasFlag(DatosInforme.Excluidos))
      {
        double maxEx = viewModel.Excluidos.Valores.Count() > 0 ? viewModel.Excluidos.Valores.Select(v => v.Valor).Max() : 0.0;
        double minEx = viewModel.Excluidos.Valores.Count() > 0 ? viewModel.Excluidos.Valores.Select(v => v.Valor).Min() : 0.0;

        max = Math.Max(maxEx, max);
        min = Math.Min(minEx, min);
      }
      CompletarAnotacion(viewModel, max, min);
    }

    /// <summary>
    /// Turns the bounds into chart limits and a rounded reference value.
    /// </summary>
    private static void CompletarAnotacion(InformeFinanzasViewModel viewModel, double max, double min)
    {
      min = Math.Min(min, 0);
      // min is widened by 5% and rounded to an integer by Convert.ToInt32, which rounds halves to
      // even: min -1234 gives -1295.7, then -1296.
      viewModel.ChartMinValue = Convert.ToInt32((min * 1.05));
      if (max > 0.0)
      {

        // Rounds max up at its second significant digit. 1234.2 prints as 1234, which has four
        // digits, so factor is 100 and the reference is ceiling(12.342)·100 = 1300, shown as "1300
        // €". Values below 100 keep factor 1: 57 stays 57, and 0.4 becomes 1.
        int numeroDigitos = max.ToString("F0").Length;
        const int numeroDesiredDigits = 2;
        double factor = 1;
        if (numeroDigitos - numeroDesiredDigits > 0)
        {
          factor = Math.Pow(10, (numeroDigitos - numeroDesiredDigits));
        }

        viewModel.AnotacionValor = (int)(((int)Math.Ceiling(max / factor)) * factor);
        viewModel.AnotacionString = viewModel.AnotacionValor.ToString() + " €";

        // Adds 15% of the span between the reference and min as headroom. With 1300 and min -1234
        // this gives 1300 + 0.15·2534 = 1680.1. The unwidened min is used here, not ChartMinValue.
        viewModel.ChartMaxValue = viewModel.AnotacionValor + (0.15 * (viewModel.AnotacionValor - min));

      }
      else
      {
        // ChartMaxValue is not touched in this branch and keeps its previous value.
        viewModel.AnotacionValor = 0;
        viewModel.AnotacionString = "";
      }
    }

    /// <summary>
    /// Axis label for one point: week number, month abbreviation without dots, or year. For a date
    /// range every point gets the same label, the range's start and end as short dates in the
    /// current culture, since no provider is passed. Unknown periodicities give "ERR".
    /// </summary>
    private static string BuildFechaLabel(DateTime fecha, PeriodicidadFinanzas periodicidad, IFormatProvider formatProvider)
    {
      switch (periodicidad.TipoPeriodicidad)
      {
        case TipoPeriodicidad.Semanal:
          return FechaSemanal(fecha);
        case TipoPeriodicidad.Mensual:
          return fecha.ToString("MMM", formatProvider).Replace(".", string.Empty);
        case TipoPeriodicidad.Anual:
          return fecha.ToString("yyyy");
        case TipoPeriodicidad.RangoFechas:
          return periodicidad.FechaInicio.ToString("d") + " - " + periodicidad.FechaFin.ToString("d");
        default:
          return "ERR";

      }
    }
    /// <summary>
    /// Comparative variant: months carry a two-digit year, so the same month in two different years
    /// gets different labels. A range is split over two lines as dd-MM-yyyy.
    /// </summary>
    private static string BuildFechaLabelComparativa(DateTime fecha, PeriodicidadFinanzas periodicidad, IFormatProvider formatProvider)
    {
      switch (periodicidad.TipoPeriodicidad)
      {
        case TipoPeriodicidad.Semanal:
          return FechaSemanal(fecha);
        case TipoPeriodicidad.Mensual:
          return fecha.ToString("MMM yy", formatProvider).Replace(".", string.Empty);
        case TipoPeriodicidad.Anual:
          return fecha.ToString("yyyy");
        case TipoPeriodicidad.RangoFechas:
          return periodicidad.FechaInicio.ToString("dd-MM-yyyy") + Environment.NewLine + periodicidad.FechaFin.ToString("dd-MM-yyyy");
        default:
          return "ERR";

      }
    }

    /// <summary>
    /// Week number from the current culture's calendar, week rule and first day of week, not from
    /// the report's format provider, so the same date can get different numbers under different
    /// cultures. The label is "S" followed by that number.
    /// </summary>
    private static string FechaSemanal(DateTime fecha)
    {
      System.Globalization.DateTimeFormatInfo dfi = System.Globalization.DateTimeFormatInfo.CurrentInfo;
      int week = dfi.Calendar.GetWeekOfYear(fecha, dfi.CalendarWeekRule, dfi.FirstDayOfWeek);
      return string.Format("S {0}", week);
    }
  }
}
