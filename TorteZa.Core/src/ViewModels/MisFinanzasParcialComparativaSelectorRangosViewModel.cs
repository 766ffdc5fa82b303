/*
 * Holds two date ranges for a comparison, each with a start and an end chosen in a date dialog,
 * and turns each range into a period of the range type. Each picker command resolves the dialog
 * service and opens it with bounds. For the first period, those bounds come from the other date of
 * that period and from the constructor's dates. For the second period, they come from the current
 * time and a year count from the finance manager. The picked date is written through the setter.
 * Each setter raises ValuesChanged and the matching display-string change. IsValid checks order
 * and range, while the convert methods copy the dates unchecked.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;
public class MisFinanzasParcialComparativaSelectorRangosViewModel : ParcialBaseViewModel
{
    #region Variables            

    /// <summary>
    /// Minimum for the first period's start picker and lower bound for both starts in IsValid.
    /// </summary>
    private readonly DateTime _fechaMinima;
    /// <summary>
    /// Maximum for the first period's end picker and upper bound for both ends in IsValid.
    /// </summary>
    private readonly DateTime _fechaMaxima;

    private DateTime _primerPeriodoFechaInicio;
    private IMvxAsyncCommand _seleccionarPrimerPeriodoFechaInicioCommand;
    private DateTime _primerPeriodoFechaFin;
    private IMvxAsyncCommand _seleccionarPrimerPeriodoFechaFinCommand;

    private DateTime _segundoPeriodoFechaInicio;
    private IMvxAsyncCommand _seleccionarSegundoPeriodoFechaInicioCommand;
    private DateTime _segundoPeriodoFechaFin;
    private IMvxAsyncCommand _seleccionarSegundoPeriodoFechaFinCommand;

    /// <summary>
    /// Raised with empty args after any of the four dates takes a different value; handlers must
    /// read the dates or call IsValid themselves.
    /// </summary>
    public event EventHandler ValuesChanged;

    #endregion

    #region Constructor
    /// <summary>
    /// The four dates start as default(DateTime), so IsValid fails until each is set inside the
    /// range.
    /// </summary>
    public MisFinanzasParcialComparativaSelectorRangosViewModel(DateTime fechaIni, DateTime fechaEnd)
    {
        _fechaMinima = fechaIni;
        _fechaMaxima = fechaEnd;
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Each period must run start to end in order and lie within [fechaIni, fechaEnd]. Comparisons
    /// include the time of day.
    /// </summary>
    public bool IsValid()
    {
        return PrimerPeriodoFechaInicio <= PrimerPeriodoFechaFin
                && SegundoPeriodoFechaInicio <= SegundoPeriodoFechaFin
                && PrimerPeriodoFechaInicio >= _fechaMinima
                && SegundoPeriodoFechaInicio >= _fechaMinima
                && PrimerPeriodoFechaFin <= _fechaMaxima
                && SegundoPeriodoFechaFin <= _fechaMaxima;
    }
    #endregion

    #region Properties
    #region FechaMinima
    /// <summary>
    /// Read-only; the first period's start picker uses it as its minimum.
    /// </summary>
    public DateTime FechaMinima
    {
        get => _fechaMinima;
    }
    #endregion

    #region FechaMaxima
    public DateTime FechaMaxima
    {
        get => _fechaMaxima;
    }

    #endregion

    #region PrimerPeriodoFechaInicio
    public DateTime PrimerPeriodoFechaInicio
    {
        get => _primerPeriodoFechaInicio;
        set
        {
            // Setting the same date again returns false here, so neither ValuesChanged nor the
            // string notice fires.
            if (SetProperty(ref _primerPeriodoFechaInicio, value))
            {
                OnFechasChanged();
                // The display string is computed from the date, so its change has to be announced
                // by hand.
                RaisePropertyChanged("PrimerPeriodoFechaInicioAsString");
            }
        }
    }

    public string PrimerPeriodoFechaInicioAsString
    {
        // Before a date is picked, this formats default(DateTime), the first day of year one; the
        // month name follows _formatProvider.
        get => PrimerPeriodoFechaInicio.ToString("dd MMMM yyyy", _formatProvider).UpperFirst();
    }

    public IMvxAsyncCommand SeleccionarPrimerPeriodoFechaInicioCommand
    {
        get
        {
            return _seleccionarPrimerPeriodoFechaInicioCommand ??
             (_seleccionarPrimerPeriodoFechaInicioCommand = new MvxAsyncCommand(ExecuteSeleccionarPrimerPeriodoFechaInicioCommand));
        }
    }

    /// <summary>
    /// The picker is bounded by the current end date so that start ≤ end. A cancel returns null and
    /// leaves the value unchanged; any exception is swallowed.
    /// </summary>
    private async Task ExecuteSeleccionarPrimerPeriodoFechaInicioCommand()
    {
        try
        {
            // Resolved from the IoC container on each run instead of being kept in a field; if
            // resolution throws, the empty catch below leaves the date as it was.
            var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();

            DateTime? fechaSeleccionada = await dialogService
                        .DatePickerAsync(
                        new DatePickerDialogConfig
                        {
                            MaximumDate = this.PrimerPeriodoFechaFin,
                            MinimumDate = this.FechaMinima,
                            SelectedDate = this.PrimerPeriodoFechaInicio,
                            CancelText = GetLocalizedSharedText("Cancelar"),
                            OkText = GetLocalizedSharedText("Aceptar"),
                            IsCancellable = true
                        }
                        );

            // A cancelled dialog yields null, and the date keeps its current value.
            if (fechaSeleccionada != null)
            {
                this.PrimerPeriodoFechaInicio = (DateTime)fechaSeleccionada;
            }
        }
        catch
        {
        }
    }

    #endregion

    #region PrimerPeriodoFechaFin
    /// <summary>
    /// Mirrors the start date's setter: change check, ValuesChanged, then the display-string
    /// notice.
    /// </summary>
    public DateTime PrimerPeriodoFechaFin
    {
        get => _primerPeriodoFechaFin;
        set
        {
            if (SetProperty(ref _primerPeriodoFechaFin, value))
            {
                OnFechasChanged();
                RaisePropertyChanged("PrimerPeriodoFechaFinAsString");
            }
        }
    }

    public string PrimerPeriodoFechaFinAsString
    {
        get => PrimerPeriodoFechaFin.ToString("dd MMMM yyyy", _formatProvider).UpperFirst();
    }

    public IMvxAsyncCommand SeleccionarPrimerPeriodoFechaFinCommand
    {
        get
        {
            return _seleccionarPrimerPeriodoFechaFinCommand ??
             (_seleccionarPrimerPeriodoFechaFinCommand = new MvxAsyncCommand(ExecuteSeleccionarPrimerPeriodoFechaFinCommand));
        }
    }

    /// <summary>
    /// The lower bound is the current start date, which keeps end ≥ start.
    /// </summary>
    private async Task ExecuteSeleccionarPrimerPeriodoFechaFinCommand()
    {
        try
        {
            var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();

            DateTime? fechaSeleccionada = await dialogService
                        .DatePickerAsync(
                        new DatePickerDialogConfig
                        {
                            MaximumDate = this.FechaMaxima,
                            MinimumDate = this.PrimerPeriodoFechaInicio,
                            SelectedDate = this.PrimerPeriodoFechaFin,
                            CancelText = GetLocalizedSharedText("Cancelar"),
                            OkText = GetLocalizedSharedText("Aceptar"),
                            IsCancellable = true
                        }
                        );

            if (fechaSeleccionada != null)
            {
                this.PrimerPeriodoFechaFin = (DateTime)fechaSeleccionada;
            }
        }
        catch
        {
        }
    }

    #endregion

    #region SegundoPeriodoFechaInicio
    public DateTime SegundoPeriodoFechaInicio
    {
        get => _segundoPeriodoFechaInicio;
        set
        {
            if (SetProperty(ref _segundoPeriodoFechaInicio, value))
            {
                OnFechasChanged();
                RaisePropertyChanged("SegundoPeriodoFechaInicioAsString");
            }
        }
    }

    public string SegundoPeriodoFechaInicioAsString
    {
        get => SegundoPeriodoFechaInicio.ToString("dd MMMM yyyy", _formatProvider).UpperFirst();
    }

    public IMvxAsyncCommand SeleccionarSegundoPeriodoFechaInicioCommand
    {
        get
        {
            return _seleccionarSegundoPeriodoFechaInicioCommand ??
             (_seleccionarSegundoPeriodoFechaInicioCommand = new MvxAsyncCommand(ExecuteSeleccionarSegundoPeriodoFechaInicioCommand));
        }
    }

    /// <summary>
    /// The second period's bounds come from now and the manager's year count instead of fechaIni
    /// and fechaEnd. A pick that passes here may still fail IsValid.
    /// </summary>
    private async Task ExecuteSeleccionarSegundoPeriodoFechaInicioCommand()
    {
        try
        {
            // The count is fetched on every run. Example: with 2 and now at 15 May 2024 10:00, the
            // picker allows 15 May 2022 10:00 through 15 May 2024 10:00, time of day included.
            var numberOfYearsInMonthLastYear = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();

            var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();

            DateTime? fechaSeleccionada = await dialogService
                        .DatePickerAsync(
                        new DatePickerDialogConfig
                        {
                            MaximumDate = DateTime.Now,
                            MinimumDate = DateTime.Now.AddYears(-numberOfYearsInMonthLastYear),
                            SelectedDate = this.SegundoPeriodoFechaInicio,
                            CancelText = GetLocalizedSharedText("Cancelar"),
                            OkText = GetLocalizedSharedText("Aceptar"),
                            IsCancellable = true
                        }
                        );

            // Same cancel handling as the first period's pickers: only a non-null pick is written.
            if (fechaSeleccionada != null)
            {
                this.SegundoPeriodoFechaInicio = (DateTime)fechaSeleccionada;
            }
        }
        catch
        {
        }
    }

    #endregion

    #region SegundoPeriodoFechaFin
    public DateTime SegundoPeriodoFechaFin
    {
        get => _segundoPeriodoFechaFin;
        set
        {
            if (SetProperty(ref _segundoPeriodoFechaFin, value))
            {
                OnFechasChanged();
                RaisePropertyChanged("SegundoPeriodoFechaFinAsString");
            }
        }
    }

    public string SegundoPeriodoFechaFinAsString
    {
        get => SegundoPeriodoFechaFin.ToString("dd MMMM yyyy", _formatProvider).UpperFirst();
    }

    public IMvxAsyncCommand SeleccionarSegundoPeriodoFechaFinCommand
    {
        get
        {
            return _seleccionarSegundoPeriodoFechaFinCommand ??
             (_seleccionarSegundoPeriodoFechaFinCommand = new MvxAsyncCommand(ExecuteSeleccionarSegundoPeriodoFechaFinCommand));
        }
    }

    /// <summary>
    /// Both bounds come from the current time and the manager's count; neither follows
    /// SegundoPeriodoFechaInicio, so start before end for this period is checked only by IsValid.
    /// </summary>
    private async Task ExecuteSeleccionarSegundoPeriodoFechaFinCommand()
    {
        try
        {
            var numberOfYearsInMonthLastYear = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();

            var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();

            DateTime? fechaSeleccionada = await dialogService
                        .DatePickerAsync(
                        new DatePickerDialogConfig
                        {
                            MaximumDate = DateTime.Now,
                            MinimumDate = DateTime.Now.AddYears(-numberOfYearsInMonthLastYear),
                            SelectedDate = this.SegundoPeriodoFechaFin,
                            CancelText = GetLocalizedSharedText("Cancelar"),
                            OkText = GetLocalizedSharedText("Aceptar"),
                            IsCancellable = true
                        }
                        );

            if (fechaSeleccionada != null)
            {
                this.SegundoPeriodoFechaFin = (DateTime)fechaSeleccionada;
            }
        }
        catch
        {
        }
    }

    #endregion

    /// <summary>
    /// Runs before the display-string notice in each setter; the strings are computed, so a handler
    /// that reads them here already sees the new date.
    /// </summary>
    private void OnFechasChanged()
    {
        this.ValuesChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region Public methods

    /// <summary>
    /// No validation is done; the dates are passed on as set, even defaults.
    /// </summary>
    public PeriodicidadFinanzas ConvertToPeriodicidadPrimerPeriodo()
    {
        var fechaInicio = PrimerPeriodoFechaInicio;
        var fechaFin = PrimerPeriodoFechaFin;
        // RangoFechas marks a span of the given dates, where the monthly selector builds Mensual
        // periods.
        return new PeriodicidadFinanzas() { TipoPeriodicidad = TipoPeriodicidad.RangoFechas, FechaInicio = fechaInicio, FechaFin = fechaFin };
    }

    /// <summary>
    /// Same unchecked copy for the second period; only after IsValid returns true are the dates
    /// known to be in order and inside [fechaIni, fechaEnd].
    /// </summary>
    public PeriodicidadFinanzas ConvertToPeriodicidadSegundoPeriodo()
    {
        var fechaInicio = SegundoPeriodoFechaInicio;
        var fechaFin = SegundoPeriodoFechaFin;
        return new PeriodicidadFinanzas() { TipoPeriodicidad = TipoPeriodicidad.RangoFechas, FechaInicio = fechaInicio, FechaFin = fechaFin };
    }

    #endregion
}
