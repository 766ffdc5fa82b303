/*
 * Lets the user choose two year-and-month pairs for a monthly comparison and turns each pair into
 * a one-month date span. The constructor builds the month names and the year list from the two
 * bounding dates. Picking a year, through its command or its setter, rebuilds that period's month
 * list, clears a month the new list lacks and raises ValuesChanged; picking a month raises
 * ValuesChanged directly. Both periods share one year list and the same month-name lists but keep
 * separate selections. Callers check IsValid, then call the two convert methods, which map each
 * month name back to its position in the full list.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.ViewModels;
public class MisFinanzasParcialComparativaSelectorMensualViewModel : ParcialBaseViewModel
{
    #region Variables
    /// <summary>
    /// Only this date's year is read, as the first entry of the year list; its month and day do not
    /// affect which months are offered.
    /// </summary>
    private readonly DateTime _fechaMinima;
    /// <summary>
    /// Its year is the last entry of the year list and its month caps the months offered for that
    /// year; the day and time are never read.
    /// </summary>
    private readonly DateTime _fechaMaxima;
    /// <summary>
    /// Twelve names with January at index 0, so a name's index plus one is its month number in
    /// ConvertToPeriodicidad.
    /// </summary>
    private List<string> _monthNames;
    /// <summary>
    /// The leading part of _monthNames up to fechaEnd's month; this one instance is handed out both
    /// for the last year and as the starting month list.
    /// </summary>
    private List<string> _monthNamesInYearFechaMaxima;

    private IEnumerable<string> _primerPeriodoYearsCollection;
    private string _primerPeriodoSelectedYear;
    private IMvxCommand<string> _seleccionarPrimerPeriodoYearCommand;
    private IEnumerable<string> _primerPeriodoMonthsCollection;
    private string _primerPeriodoSelectedMonth;
    private IMvxCommand<string> _seleccionarPrimerPeriodoMonthCommand;

    private IEnumerable<string> _segundoPeriodoYearsCollection;
    private string _segundoPeriodoSelectedYear;
    private IMvxCommand<string> _seleccionarSegundoPeriodoYearCommand;
    private IEnumerable<string> _segundoPeriodoMonthsCollection;
    private string _segundoPeriodoSelectedMonth;
    private IMvxCommand<string> _seleccionarSegundoPeriodoMonthCommand;

    /// <summary>
    /// Raised with empty args on each year or month change, twice for one pick when a year change
    /// also clears the month; handlers must read the properties back to learn what changed.
    /// </summary>
    public event EventHandler ValuesChanged;

    #endregion

    #region Constructor
    /// <summary>
    /// The months offered depend on the month of fechaEnd, so CreateMonthNames has to run before
    /// InitializeYearsCollection assigns the month lists.
    /// </summary>
    public MisFinanzasParcialComparativaSelectorMensualViewModel(DateTime fechaIni, DateTime fechaEnd)
    {
        _fechaMinima = fechaIni;
        _fechaMaxima = fechaEnd;
        CreateMonthNames();
        InitializeYearsCollection();
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Month names are formatted with _formatProvider, and ConvertToPeriodicidad matches the
    /// selected text against the same list. Changing the format or provider here breaks that
    /// lookup.
    /// </summary>
    private void CreateMonthNames()
    {
        _monthNames = new List<string>();
        _monthNamesInYearFechaMaxima = new List<string>();
        for (int month = 1; month <= 12; month++)
        {
            // The year 2000 is only there to build a date; only the month part is formatted.
            var monthName = new DateTime(2000, month, 1).ToString("MMMM", _formatProvider);
            _monthNames.Add(monthName);
            // With fechaEnd in March, the last year offers only the first three months.
            if (month <= _fechaMaxima.Month)
            {
                _monthNamesInYearFechaMaxima.Add(monthName);
            }
        }
    }

    private void InitializeYearsCollection()
    {
        // With fechaIni in 2022 and fechaEnd in 2024 the list is "2022", "2023", "2024"; if
        // fechaIni's year is after fechaEnd's, the list is empty.
        List<string> yearsCollection = new List<string>();
        for (int year = _fechaMinima.Year; year <= _fechaMaxima.Year; year++)
        {
            yearsCollection.Add(year.ToString());
        }
        // The same list instance goes to both periods. Going from null to a list counts as a
        // change, so each period's empty-list check runs here.
        PrimerPeriodoYearsCollection = yearsCollection;
        SegundoPeriodoYearsCollection = yearsCollection;
        // Both month lists start as the last year's months, before any year is selected.
        PrimerPeriodoMonthsCollection = _monthNamesInYearFechaMaxima;
        SegundoPeriodoMonthsCollection = _monthNamesInYearFechaMaxima;
        // Null is set explicitly. If the year setter ever runs, it rebuilds the month list from
        // the chosen year.
        PrimerPeriodoSelectedYear = null;
        // Both fields already hold null, so SetProperty sees no change: no month rebuild and no
        // ValuesChanged happen during construction.
        SegundoPeriodoSelectedYear = null;
    }
    #endregion

    #region Public methods

    /// <summary>
    /// Checks only that all four values are set; it does not check whether the month falls within
    /// the date range.
    /// </summary>
    public bool IsValid()
    {
        return !string.IsNullOrEmpty(PrimerPeriodoSelectedYear) && !string.IsNullOrEmpty(SegundoPeriodoSelectedYear)
                && !string.IsNullOrEmpty(PrimerPeriodoSelectedMonth) && !string.IsNullOrEmpty(SegundoPeriodoSelectedMonth);
    }

    #endregion

    #region Properties

    #region PrimerPeriodoYearsCollection

    /// <summary>
    /// Returns -1 while no year is selected or the selection is not in the list; ToList builds a
    /// new list on every read.
    /// </summary>
    public int PrimerPeriodoYearsIndex
    {
        get
        {
            return PrimerPeriodoYearsCollection.ToList().IndexOf(PrimerPeriodoSelectedYear);
        }
    }

    public IEnumerable<string> PrimerPeriodoYearsCollection
    {
        get => _primerPeriodoYearsCollection;
        private set
        {
            if (SetProperty(ref _primerPeriodoYearsCollection, value))
            {
                OnPrimerPeriodoYearsCollectionChanged();
            }
        }
    }

    public string PrimerPeriodoSelectedYear
    {
        get => _primerPeriodoSelectedYear;
        set
        {
            // SetProperty reports a change only for a different value, so choosing the same year
            // again neither rebuilds the months nor raises ValuesChanged.
            if (SetProperty(ref _primerPeriodoSelectedYear, value))
            {
                OnPrimerPeriodoSelectedYearChanged();
            }
        }
    }

    public IMvxCommand<string> SeleccionarPrimerPeriodoYearCommand
    {
        get
        {
            // Created on first read and then cached, so bindings always get the same command;
            // executing it goes through the public setter and its whole change chain.
            return _seleccionarPrimerPeriodoYearCommand ??
             (_seleccionarPrimerPeriodoYearCommand = new MvxCommand<string>((periodo) => ExecuteSeleccionarPrimerPeriodoYearCommand(periodo)));
        }
    }

    private void ExecuteSeleccionarPrimerPeriodoYearCommand(string periodo)
    {
        PrimerPeriodoSelectedYear = periodo;
    }

    #endregion

    #region PrimerPeriodoMonthsCollection

    public int PrimerPeriodoMonthIndex
    {
        get
        {
            // Same -1 rule as the year index, but measured against the current month list, which
            // can hold fewer than twelve names.
            return PrimerPeriodoMonthsCollection.ToList().IndexOf(PrimerPeriodoSelectedMonth);
        }
    }

    public IEnumerable<string> PrimerPeriodoMonthsCollection
    {
        get => _primerPeriodoMonthsCollection;
        private set
        {
            // Switching between two earlier years hands over the same _monthNames instance, so no
            // change is seen here and the selected month is left alone.
            if (SetProperty(ref _primerPeriodoMonthsCollection, value))
            {
                OnPrimerPeriodoMonthsCollectionChanged();
            }
        }
    }

    public string PrimerPeriodoSelectedMonth
    {
        get => _primerPeriodoSelectedMonth;
        set
        {
            if (SetProperty(ref _primerPeriodoSelectedMonth, value))
            {
                // A month change leaves the year and the month list untouched and only raises
                // ValuesChanged.
                OnSelectedYearMonthChanged();
            }
        }
    }

    public IMvxCommand<string> SeleccionarPrimerPeriodoMonthCommand
    {
        get
        {
            return _seleccionarPrimerPeriodoMonthCommand ??
             (_seleccionarPrimerPeriodoMonthCommand = new MvxCommand<string>((periodo) => ExecuteSeleccionarPrimerPeriodoMonthCommand(periodo)));
        }
    }

    private void ExecuteSeleccionarPrimerPeriodoMonthCommand(string periodo)
    {
        PrimerPeriodoSelectedMonth = periodo;
    }

    #endregion

    private void OnPrimerPeriodoYearsCollectionChanged()
    {
        // With fechaIni's year after fechaEnd's the list is empty and the year is cleared; since
        // it is still null at that point, nothing further runs.
        if (PrimerPeriodoYearsCollection == null || PrimerPeriodoYearsCollection.Count() == 0)
        {
            PrimerPeriodoSelectedYear = null;
        }
    }

    /// <summary>
    /// Every year change replaces the month list before raising ValuesChanged. The old month is
    /// kept only if it appears in the new list.
    /// </summary>
    private void OnPrimerPeriodoSelectedYearChanged()
    {
        // Example: fechaEnd in March 2024 and the first period on June 2023; choosing 2024 swaps
        // in the three-month list, June is not in it, so the month is cleared.
        PrimerPeriodoMonthsCollection = BuildMonthsCollection(PrimerPeriodoSelectedYear);
        // The list is replaced before this test so the month is checked against the new year's
        // months; an empty new list has already cleared it through the collection handler.
        if (PrimerPeriodoSelectedMonth != null && !PrimerPeriodoMonthsCollection.Contains(PrimerPeriodoSelectedMonth))
        {
            PrimerPeriodoSelectedMonth = null;
        }
        OnSelectedYearMonthChanged();
    }

    /// <summary>
    /// An empty month list clears the month, which invalidates the period until a month is chosen
    /// again.
    /// </summary>
    private void OnPrimerPeriodoMonthsCollectionChanged()
    {
        // Also reached when the year is cleared or cannot be parsed, because BuildMonthsCollection
        // then returns an empty list.
        if (PrimerPeriodoMonthsCollection == null || PrimerPeriodoMonthsCollection.Count() == 0)
        {
            PrimerPeriodoSelectedMonth = null;
        }
    }

    /// <summary>
    /// The second period mirrors the first member for member, with its own year and month over the
    /// shared lists; this index is -1 when nothing matches.
    /// </summary>
    public int SegundoPeriodoYearIndex
    {
        get
        {
            return SegundoPeriodoYearsCollection.ToList().IndexOf(SegundoPeriodoSelectedYear);
        }
    }

    #region SegundoPeriodoYearsCollection

    public IEnumerable<string> SegundoPeriodoYearsCollection
    {
        get => _segundoPeriodoYearsCollection;
        private set
        {
            if (SetProperty(ref _segundoPeriodoYearsCollection, value))
            {
                OnSegundoPeriodoYearsCollectionChanged();
            }
        }
    }

    public string SegundoPeriodoSelectedYear
    {
        get => _segundoPeriodoSelectedYear;
        set
        {
            if (SetProperty(ref _segundoPeriodoSelectedYear, value))
            {
                OnSegundoPeriodoSelectedYearChanged();
            }
        }
    }

    public IMvxCommand<string> SeleccionarSegundoPeriodoYearCommand
    {
        get
        {
            return _seleccionarSegundoPeriodoYearCommand ??
             (_seleccionarSegundoPeriodoYearCommand = new MvxCommand<string>((periodo) => ExecuteSeleccionarSegundoPeriodoYearCommand(periodo)));
        }
    }

    private void ExecuteSeleccionarSegundoPeriodoYearCommand(string periodo)
    {
        SegundoPeriodoSelectedYear = periodo;
    }

    #endregion

    #region SegundoPeriodoMonthsCollection

    public int SegundoPeriodoMonthIndex
    {
        get
        {
            return SegundoPeriodoMonthsCollection.ToList().IndexOf(SegundoPeriodoSelectedMonth);
        }
    }

    public IEnumerable<string> SegundoPeriodoMonthsCollection
    {
        get => _segundoPeriodoMonthsCollection;
        private set
        {
            if (SetProperty(ref _segundoPeriodoMonthsCollection, value))
            {
                OnSegundoPeriodoMonthsCollectionChanged();
            }
        }
    }

    public string SegundoPeriodoSelectedMonth
    {
        get => _segundoPeriodoSelectedMonth;
        set
        {
            if (SetProperty(ref _segundoPeriodoSelectedMonth, value))
            {
                OnSelectedYearMonthChanged();
            }
        }
    }

    public IMvxCommand<string> SeleccionarSegundoPeriodoMonthCommand
    {
        get
        {
            return _seleccionarSegundoPeriodoMonthCommand ??
             (_seleccionarSegundoPeriodoMonthCommand = new MvxCommand<string>((periodo) => ExecuteSeleccionarSegundoPeriodoMonthCommand(periodo)));
        }
    }

    private void ExecuteSeleccionarSegundoPeriodoMonthCommand(string periodo)
    {
        SegundoPeriodoSelectedMonth = periodo;
    }

    #endregion

    private void OnSegundoPeriodoYearsCollectionChanged()
    {
        if (SegundoPeriodoYearsCollection == null || SegundoPeriodoYearsCollection.Count() == 0)
        {
            SegundoPeriodoSelectedYear = null;
        }
    }

    private void OnSegundoPeriodoSelectedYearChanged()
    {
        // Same order as the first period: rebuild the list, drop a month it lacks, then raise
        // ValuesChanged.
        SegundoPeriodoMonthsCollection = BuildMonthsCollection(SegundoPeriodoSelectedYear);
        if (SegundoPeriodoSelectedMonth != null && !SegundoPeriodoMonthsCollection.Contains(SegundoPeriodoSelectedMonth))
        {
            SegundoPeriodoSelectedMonth = null;
        }
        OnSelectedYearMonthChanged();
    }

    private void OnSegundoPeriodoMonthsCollectionChanged()
    {
        if (SegundoPeriodoMonthsCollection == null || SegundoPeriodoMonthsCollection.Count() == 0)
        {
            SegundoPeriodoSelectedMonth = null;
        }
    }

    #endregion

    #region Private methods
    /// <summary>
    /// The last year gives months up to fechaEnd, earlier years give all 12, and later or
    /// unparsable years give an empty list. Nothing here limits earlier years to fechaIni.
    /// </summary>
    private IEnumerable<string> BuildMonthsCollection(string yearAsString)
    {
        IEnumerable<string> monthsCollection = null;
        if (int.TryParse(yearAsString, out int year))
        {
            if (year == _fechaMaxima.Year)
            {
                monthsCollection = _monthNamesInYearFechaMaxima;
            }
            else if (year < _fechaMaxima.Year)
            {
                // A shared instance, so moving between two earlier years leaves the month
                // collection reference unchanged.
                monthsCollection = _monthNames;
            }
            else
            {
                monthsCollection = new List<string>();
            }
        }
        else
        {
            // A null or empty year fails TryParse and gives an empty list, which in turn clears
            // the month.
            monthsCollection = new List<string>();
        }
        return monthsCollection;
    }

    private void OnSelectedYearMonthChanged()
    {
        this.ValuesChanged?.Invoke(this, System.EventArgs.Empty);
    }
    #endregion

    #region Public methods

    public PeriodicidadFinanzas ConvertToPeriodicidadPrimerPeriodo()
    {
        // Returns null while the period is incomplete; IsValid returning true only means the four
        // strings are non-empty.
        return ConvertToPeriodicidad(PrimerPeriodoSelectedYear, PrimerPeriodoSelectedMonth);
    }

    public PeriodicidadFinanzas ConvertToPeriodicidadSegundoPeriodo()
    {
        return ConvertToPeriodicidad(SegundoPeriodoSelectedYear, SegundoPeriodoSelectedMonth);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// The month is found by its display name; an unknown name or year gives null. Index 1 is
    /// February, so 2024 gives 1 Feb to 29 Feb (the first of the next month minus one day).
    /// </summary>
    private PeriodicidadFinanzas ConvertToPeriodicidad(string yearAsString, string monthAsString)
    {
        // A null month, or a string not in _monthNames, gives -1 and so a null result.
        var monthNameIndex = _monthNames.IndexOf(monthAsString);
        if (int.TryParse(yearAsString, out int year) && monthNameIndex >= 0)
        {
            var monthNumber = monthNameIndex + 1;
            // Example: year "2023" with the December name at index 11 gives 1 Dec 2023; adding a
            // month and taking away a day gives 31 Dec 2023 at midnight.
            var fechaInicio = new DateTime(year, monthNumber, 1);
            var fechaFin = fechaInicio.AddMonths(1).AddDays(-1);
            return new PeriodicidadFinanzas() { TipoPeriodicidad = TipoPeriodicidad.Mensual, FechaInicio = fechaInicio, FechaFin = fechaFin };
        }
        return null;
    }

    #endregion
}
