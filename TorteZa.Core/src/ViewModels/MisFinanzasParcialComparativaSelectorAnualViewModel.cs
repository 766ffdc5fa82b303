/*
 * Builds one list of year strings from an inclusive range and lets the user pick one year for each
 * of two periods to compare. A year can be set through its property directly or through its
 * command, and either way ValuesChanged fires after the stored value changes. Callers check
 * IsValid before reading the selections. They then call the two ConvertTo methods to turn each
 * selected year into an annual PeriodicidadFinanzas that runs from January 1 to December 31.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.ViewModels;
public class MisFinanzasParcialComparativaSelectorAnualViewModel : ParcialBaseViewModel
{
    #region Variables

    private IEnumerable<string> _primerPeriodoYearsCollection;
    private string _primerPeriodoSelectedYear;
    private IMvxCommand<string> _seleccionarPrimerPeriodoCommand;

    private IEnumerable<string> _segundoPeriodoYearsCollection;
    private string _segundoPeriodoSelectedYear;
    private IMvxCommand<string> _seleccionarSegundoPeriodoCommand;

    /// <summary>
    /// Raised only when SetProperty reports that either selected year really changed, so setting
    /// the same value again does not raise it.
    /// </summary>
    public event EventHandler ValuesChanged;

    #endregion

    #region Constructor
    public MisFinanzasParcialComparativaSelectorAnualViewModel(int yearIni, int yearEnd)
    {
        InitializeYearsCollection(yearIni, yearEnd);
    }
    #endregion

    #region Private methods
    private void InitializeYearsCollection(int yearIni, int yearEnd)
    {
        List<string> yearsCollection = new List<string>();
        // The range includes both ends: yearIni 2020 and yearEnd 2022 give "2020", "2021", "2022".
        // If yearIni is greater than yearEnd, the list is empty.
        for (int year = yearIni; year <= yearEnd; year++)
        {
            yearsCollection.Add(year.ToString());
        }
        // Both periods get the same list instance. An empty list makes each change handler reset
        // its selection to null.
        PrimerPeriodoYearsCollection = yearsCollection;
        SegundoPeriodoYearsCollection = yearsCollection;
    }
    #endregion

    #region Public methods
    public bool IsValid()
    {
        // Only checks that both years are chosen. It does not require them to differ or to appear
        // in the year list.
        return !string.IsNullOrEmpty(PrimerPeriodoSelectedYear) && !string.IsNullOrEmpty(SegundoPeriodoSelectedYear);
    }
    #endregion

    #region Properties

    #region PrimerPeriodoYearsCollection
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
            if (SetProperty(ref _primerPeriodoSelectedYear, value))
            {
                OnSelectedYearChanged();
            }
        }
    }

    public IMvxCommand<string> SeleccionarPrimerPeriodoCommand
    {
        get
        {
            // Created on first access and cached, so every later read returns the same command
            // instance.
            return _seleccionarPrimerPeriodoCommand ??
             (_seleccionarPrimerPeriodoCommand = new MvxCommand<string>((periodo) => ExecuteSeleccionarPrimerPeriodoCommand(periodo)));
        }
    }

    private void ExecuteSeleccionarPrimerPeriodoCommand(string periodo)
    {
        PrimerPeriodoSelectedYear = periodo;
    }

    public int PrimerPeriodoSelectedIndex
    {
        get
        {
            // Gives -1 when no year is selected or the year is not in the list. Otherwise it gives
            // the position in range order, e.g. "2021" in 2020..2022 gives 1.
            return PrimerPeriodoYearsCollection.ToList().IndexOf(PrimerPeriodoSelectedYear);
        }
    }

    private void OnPrimerPeriodoYearsCollectionChanged()
    {
        // A missing or empty list leaves nothing valid to select, so the selection is cleared.
        // This can raise ValuesChanged.
        if (PrimerPeriodoYearsCollection == null || PrimerPeriodoYearsCollection.Count() == 0)
        {
            PrimerPeriodoSelectedYear = null;
        }
    }
    #endregion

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
                OnSelectedYearChanged();
            }
        }
    }

    public IMvxCommand<string> SeleccionarSegundoPeriodoCommand
    {
        get
        {
            // Same lazy caching as the first-period command.
            return _seleccionarSegundoPeriodoCommand ??
             (_seleccionarSegundoPeriodoCommand = new MvxCommand<string>((periodo) => ExecuteSeleccionarSegundoPeriodoCommand(periodo)));
        }
    }

    private void ExecuteSeleccionarSegundoPeriodoCommand(string periodo)
    {
        SegundoPeriodoSelectedYear = periodo;
    }

    public int SegundoPeriodoSelectedIndex
    {
        get
        {
            // Same lookup as the first period: -1 when there is no match.
            return SegundoPeriodoYearsCollection.ToList().IndexOf(SegundoPeriodoSelectedYear);
        }
    }

    private void OnSegundoPeriodoYearsCollectionChanged()
    {
        if (SegundoPeriodoYearsCollection == null || SegundoPeriodoYearsCollection.Count() == 0)
        {
            SegundoPeriodoSelectedYear = null;
        }
    }

    #endregion

    private void OnSelectedYearChanged()
    {
        // The null-conditional call means nothing happens when there are no subscribers.
        this.ValuesChanged?.Invoke(this, System.EventArgs.Empty);
    }

    #endregion

    #region Public methods

    public PeriodicidadFinanzas ConvertToPeriodicidadPrimerPeriodo()
    {
        return ConvertToPeriodicidad(PrimerPeriodoSelectedYear);
    }

    public PeriodicidadFinanzas ConvertToPeriodicidadSegundoPeriodo()
    {
        return ConvertToPeriodicidad(SegundoPeriodoSelectedYear);
    }

    #endregion

    #region Private methods

    private PeriodicidadFinanzas ConvertToPeriodicidad(string yearAsString)
    {
        // A null, empty or non-numeric selection returns null, so callers must check for it.
        // "2021" gives 2021-01-01 to 2021-12-31, and FechaFin is at midnight.
        if (int.TryParse(yearAsString, out int year))
        {
            return new PeriodicidadFinanzas() { TipoPeriodicidad = TipoPeriodicidad.Anual, FechaInicio = new DateTime(year, 1, 1), FechaFin = new DateTime(year, 12, 31) };
        }
        return null;
    }
    #endregion
}
