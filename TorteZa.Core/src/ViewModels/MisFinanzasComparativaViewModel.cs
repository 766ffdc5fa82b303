/*
 * Shows a comparison of income, expenses and net amounts between two finance periods, plus a
 * per-category chart for whichever series is selected. Initialize copies the navigation arguments
 * into fields, makes one manager call covering both date ranges, caches the category part of the
 * response, and builds labels, the income/expense report, the totals text and the category chart
 * in that order. _tipoSerie (income or expenses) and OcultarInfoSensible (amount masking) are
 * shared by the totals, the chart and the commands. The income/expense report must exist before
 * the totals are computed, and the cached category response must exist before the chart is built
 * or rebuilt.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Session;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static Microsoft.Maui.ApplicationModel.Platform;
using static System.Net.Mime.MediaTypeNames;

namespace TorteZa.Core.ViewModels;

public class MisFinanzasComparativaViewModel : BaseViewModel<MisFinanzasComparativaViewModelArgs>
{
    private readonly IPFMFinanzasManager _finanzasManager;
    private readonly IEventoManager _eventoManager;
    private readonly IFormatProvider _formatProvider;
    /// <summary>
    /// Starts as expenses but is always overwritten from the arguments in LoadInitArguments and
    /// later by the selection command.
    /// </summary>
    private MisFinanzasTipoSerieEnum _tipoSerie = MisFinanzasTipoSerieEnum.Gastos;

    private PeriodicidadFinanzas _periodicidad1;
    private PeriodicidadFinanzas _periodicidad2;

    /// <summary>
    /// Cached so that switching between income and expenses rebuilds the category chart without
    /// fetching again.
    /// </summary>
    private ComparativaIngresosGastosCategoriasResponse _categoriasResponse;


    private bool chartEmpty;
    
    public MisFinanzasComparativaViewModel(IPFMFinanzasManager finanzasManager, 
        IEventoManager eventoManager, ILocalizationService localizationService)
    {
        // This culture is used only for the full period labels in GetPeriodicidadFinanzasAsString.
        _formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
        _finanzasManager = finanzasManager;
        _eventoManager = eventoManager;
    }

    public override void Prepare(MisFinanzasComparativaViewModelArgs args)
    {
        base.Prepare(args);
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // A null shared flag counts as not hidden.
            OcultarInfoSensible = App.OcultarInfoSensibleGeneral != null ? App.OcultarInfoSensibleGeneral.Value : false;

            // Must run before the fetch, because the fetch reads both periods' start and end dates
            // from these fields.
            LoadInitArguments(InputParameter);

            // A single call returns both the income/expense comparison and the per-category
            // comparison for the two date ranges.
            var response = await _finanzasManager.GetComparativaIngresosGastosCategoriasCompleta(
                0,
                _periodicidad1.FechaInicio,
                _periodicidad1.FechaFin,
                _periodicidad2.FechaInicio,
                _periodicidad2.FechaFin);
            _categoriasResponse = response.ComparativaIngresosGastosCategorias;

            InitEtiquetasPeriodicidad();
            // Order matters: the totals in InitInfoIngresosGastosNeto read this report, and that
            // method also sets _tipoSerie, which InitInformePorCategorias then uses to pick the
            // series.
            InitInformeComparativaIngresosGastos(response.ComparativaIngresosGastos);
            InitInfoIngresosGastosNeto();
            InitInformePorCategorias();

            // Setting this through the property also refreshes whether the masking toggle command
            // can run.
            ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true);
        }
        finally
        {
            // Runs on failure too, so the busy indicator is always cleared.
            IsBusy = false;
        }

    }

    /// <summary>
    /// Re-reads the shared masking flag each time the view appears, so a toggle made on another
    /// screen is reflected here. If the report is still null, the null-conditional chains in the
    /// totals fall back to 0.
    /// </summary>
    public override async void ViewAppearing()
    {
        base.ViewAppearing();
        try
        {
            OcultarInfoSensible = App.OcultarInfoSensibleGeneral != null ? App.OcultarInfoSensibleGeneral.Value : false;
            ActualizarModoDiscreto();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private void LoadInitArguments(MisFinanzasComparativaViewModelArgs args)
    {
        _tipoSerie = args.TipoSerie;
        _periodicidad1 = args.PeriodicidadFinanzas1;
        _periodicidad2 = args.PeriodicidadFinanzas2;
    }

    private void InitEtiquetasPeriodicidad()
    {
        PeriodoPrimero = GetPeriodicidadFinanzasAsString(_periodicidad1);
        PeriodoSegundo = GetPeriodicidadFinanzasAsString(_periodicidad2);

        // Short month and two-digit year, with dots removed and lowercased; for example an
        // abbreviation such as "Sept." for 2024 becomes "sept 24". No provider is passed, so the
        // thread's current culture applies here.
        PeriodoPrimeroStr = _periodicidad1.FechaInicio.ToString("MMM yy").Replace(".", "").ToLower();
        PeriodoSegundoStr = _periodicidad2.FechaInicio.ToString("MMM yy").Replace(".", "").ToLower();
    }

    private string periodoPrimeroStr;
    private string periodoSegundoStr;

    private string _periodoPrimero;
    public string PeriodoPrimero 
    {
        // The stored value keeps its case; only the value returned to bindings goes through
        // UpperFirst.
        get => _periodoPrimero.UpperFirst();
        set => SetProperty(ref _periodoPrimero, value);
    }

    private string _periodoSegundo;
    public string PeriodoSegundo
    {
        get => _periodoSegundo.UpperFirst();
        set => SetProperty(ref _periodoSegundo, value);
    }

    public string PeriodoPrimeroStr
    {
        get => periodoPrimeroStr;
        set => SetProperty(ref periodoPrimeroStr, value);
    }
    public string PeriodoSegundoStr
    {
        get => periodoSegundoStr;
        set => SetProperty(ref periodoSegundoStr, value);
    }

    /// <summary>
    /// Monthly periods give the full month name and year, annual periods only the year (for example
    /// 2023 gives "2023"), and any other type gives the start and end dates on two lines in "dd MMM
    /// yyyy" form.
    /// </summary>
    private string GetPeriodicidadFinanzasAsString(PeriodicidadFinanzas periodicidad)
    {
        switch (periodicidad.TipoPeriodicidad)
        {
            case TipoPeriodicidad.Mensual:
                return periodicidad.FechaInicio.ToString("MMMM yyyy", _formatProvider);
            case TipoPeriodicidad.Anual:
                return periodicidad.FechaInicio.Year.ToString();
            default:
                string mesInicio = periodicidad.FechaInicio.ToString("dd MMM yyyy", _formatProvider);
                string mesFin = periodicidad.FechaFin.ToString("dd MMM yyyy", _formatProvider);
                return mesInicio + "\n" + mesFin;
        }
    }
    
    private void InitInformeComparativaIngresosGastos(ComparativaIngresosGastosResponse response)
    {
        InformeComparativaIngresosGastos = InformeFinanzasViewModel.CreateFromResponse(response, _periodicidad1, _periodicidad2, 0);
    }

    private InformeFinanzasViewModel _informeComparativaIngresosGastos;
    public InformeFinanzasViewModel InformeComparativaIngresosGastos
    {
        get => _informeComparativaIngresosGastos;
        private set => SetProperty(ref _informeComparativaIngresosGastos, value);
    }

    private string _ingresosTotalText;
    public string IngresosTotalText
    {
        get => _ingresosTotalText;
        private set => SetProperty(ref _ingresosTotalText, value);
    }

    private string _gastosTotalText;
    public string GastosTotalText
    {
        get => _gastosTotalText; 
        private set => SetProperty(ref _gastosTotalText, value);
    }

    private string _netoTotalText;
    public string NetoTotalText
    {
        get => _netoTotalText;
        private set => SetProperty(ref _netoTotalText, value);
    }

    private string _ingresosComparadoTotalText;
    public string IngresosComparadoTotalText
    {
        get => _ingresosComparadoTotalText;
        set => SetProperty(ref _ingresosComparadoTotalText, value);
    }

    private string _gastosComparadoTotalText;
    public string GastosComparadoTotalText
    {
        get => _gastosComparadoTotalText;
        set => SetProperty(ref _gastosComparadoTotalText, value);
    }

    private string _netoComparadoTotalText;
    public string NetoComparadoTotalText
    {
        get => _netoComparadoTotalText;
        set => SetProperty(ref _netoComparadoTotalText, value);
    }

    public bool ChartEmpty
    {
        get => chartEmpty;
        set => SetProperty(ref chartEmpty, value);
    }

    private void InitInfoIngresosGastosNeto()
    {
        InitInfoIngresos();
        InitInfoGastos();
        InitInfoNeto();

        SetCurrentIngresosGastosSelected(_tipoSerie);
    }

    private void InitInfoIngresos()
    {
        string moneda = "€";
        string totalIp = "{0:N0} {1}";
        // The first value is treated as the first period and the last as the second. With a single
        // value both totals show the same amount; with none, both show 0.
        var ingresos = InformeComparativaIngresosGastos?.Ingresos?.Valores?.FirstOrDefault()?.Valor ?? 0.0;
        var ingresosComparados = InformeComparativaIngresosGastos?.Ingresos?.Valores?.LastOrDefault()?.Valor ?? 0.0;

        // "{0:N0}" adds group separators and rounds to whole units using the current culture; for
        // example 1234.6 becomes "1,235 €" under en-US. When masking is on, the amount is replaced
        // by asterisks.
        IngresosTotalText = OcultarInfoSensible ? "**** " + moneda : string.Format(totalIp, ingresos, moneda);
        IngresosComparadoTotalText = OcultarInfoSensible ? "**** " + moneda : string.Format(totalIp, ingresosComparados, moneda);
    }

    private void InitInfoGastos()
    {
        string moneda = "€";
        string totalIp = "{0:N0} {1}";
        var gastos = InformeComparativaIngresosGastos?.Gastos?.Valores?.FirstOrDefault()?.Valor ?? 0.0;
        var gastosComparados = InformeComparativaIngresosGastos?.Gastos?.Valores?.LastOrDefault()?.Valor ?? 0.0;

        GastosTotalText = OcultarInfoSensible ? "**** " + moneda : string.Format(totalIp, gastos, moneda);
        GastosComparadoTotalText = OcultarInfoSensible ? "**** " + moneda : string.Format(totalIp, gastosComparados, moneda);
    }

    private void InitInfoNeto()
    {
        string moneda = "€";
        string totalIp = "{0:N0} {1}";
        var ingresos = InformeComparativaIngresosGastos?.Ingresos?.Valores?.FirstOrDefault()?.Valor ?? 0.0;
        var ingresosComparados = InformeComparativaIngresosGastos?.Ingresos?.Valores?.LastOrDefault()?.Valor ?? 0.0;

        var gastos = InformeComparativaIngresosGastos?.Gastos?.Valores?.FirstOrDefault()?.Valor ?? 0.0;
        var gastosComparados = InformeComparativaIngresosGastos?.Gastos?.Valores?.LastOrDefault()?.Valor ?? 0.0;

        // Net amount per period; for example 3000 income minus 1200 expenses gives 1800, shown as
        // "1,800 €". It can be negative.
        var neto = ingresos - gastos;
        var netoComparado = ingresosComparados - gastosComparados;

        NetoTotalText = OcultarInfoSensible ? "**** " + moneda : string.Format(totalIp, neto, moneda);
        NetoComparadoTotalText = OcultarInfoSensible ? "**** " + moneda : string.Format(totalIp, netoComparado, moneda);
    }

    private bool _ingresosSelected;
    public bool IngresosSelected
    {
        get => _ingresosSelected;
        private set => SetProperty(ref _ingresosSelected, value);
    }

    private bool _gastosSelected;
    public bool GastosSelected
    {
        get => _gastosSelected;
        private set => SetProperty(ref _gastosSelected, value);
    }

    private IMvxCommand _seleccionarIngresosGastosCommand;
    public IMvxCommand SeleccionarIngresosGastosCommand
    {
        get
        {
            // Created lazily on first access. The bound parameter is an int that is cast to the
            // series enum.
            return _seleccionarIngresosGastosCommand ?? (_seleccionarIngresosGastosCommand = new MvxCommand<int>(
                tipo => { ExecuteSeleccionarIngresosGastosCommand(tipo); },
                tipo => { return CanExecuteSeleccionarIngresosGastosCommand(tipo); }));
        }
    }

    private void ExecuteSeleccionarIngresosGastosCommand(int tipo)
    {
        MisFinanzasTipoSerieEnum tipoSerie = (MisFinanzasTipoSerieEnum)tipo;
        SetCurrentIngresosGastosSelected(tipoSerie);

        InitInformePorCategorias();
    }

    private bool CanExecuteSeleccionarIngresosGastosCommand(int tipo)
    {
        // Disabled for the series already shown, so choosing the active tab again does nothing.
        return tipo != (int)this._tipoSerie;
    }

    private void SetCurrentIngresosGastosSelected(MisFinanzasTipoSerieEnum tipo)
    {
        _tipoSerie = tipo;
        // The backing fields are written directly, skipping SetProperty, so both notifications are
        // raised afterwards in one step.
        _ingresosSelected = (tipo == MisFinanzasTipoSerieEnum.Ingresos);
        _gastosSelected = (tipo == MisFinanzasTipoSerieEnum.Gastos);
        RaiseIngresosGastosSelectedPropertyChanges();
        // CanExecute depends on _tipoSerie, so the command has to be told that its enabled state
        // may have changed.
        SeleccionarIngresosGastosCommand.RaiseCanExecuteChanged();
    }

    private void RaiseIngresosGastosSelectedPropertyChanges()
    {
        RaisePropertyChanged(() => GastosSelected);
        RaisePropertyChanged(() => IngresosSelected);
    }

    private InformeFinanzasComparativaCategoriasViewModel _InformeComparativaCategorias;
    public InformeFinanzasComparativaCategoriasViewModel InformeComparativaCategorias
    {
        get => _InformeComparativaCategorias;
        private set => SetProperty(ref _InformeComparativaCategorias, value);
    }

    private void InitInformePorCategorias()
    {
        // Rebuilt from the cached response for the current _tipoSerie each time the selection
        // changes.
        InformeFinanzasComparativaCategoriasViewModel informeCategorias = InformeFinanzasComparativaCategoriasViewModel.CreateFromResponse(this._categoriasResponse, _tipoSerie);
        // The cast succeeds because the getter at 354 always creates an
        // MvxCommand<ChartCategoriaComparativaPfm>.
        informeCategorias.SeleccionarCategoriaCommand = (MvxCommand<ChartCategoriaComparativaPfm>)SeleccionarCategoriaCommand;
        // Each chart value copies the current masking flag so its amount is hidden or shown to
        // match the totals.
        foreach (var v in informeCategorias.Serie.Valores)
        {
            v.ImporteDiscretoVisible = OcultarInfoSensible;
        }
        this.InformeComparativaCategorias = informeCategorias;

        // The view uses ChartEmpty to tell whether the selected series has any categories.
        if (InformeComparativaCategorias.Serie.Valores.Count() > 0)
        {
            this.ChartEmpty = false;
        }
        else
        {
            this.ChartEmpty = true;
        }
    }

    private IMvxCommand _seleccionarCategoriaCommand;
    public IMvxCommand SeleccionarCategoriaCommand
    {
        get
        {
            return _seleccionarCategoriaCommand ?? (_seleccionarCategoriaCommand = new MvxCommand<ChartCategoriaComparativaPfm>(
                async categoria => { await ExecuteSeleccionarCategoriaCommandAsync(categoria); },
                categoria => { return CanExecuteSeleccionarCategoriaCommand(categoria); }));
        }
    }

    private async Task ExecuteSeleccionarCategoriaCommandAsync(ChartCategoriaComparativaPfm categoria)
    {
        try
        {
            // The subcategory screen gets the same two periods and the currently selected series,
            // so its comparison matches this one.
            var argsSubcategorias = new MisFinanzasComparativaSubcategoriasViewModelArgs()
            {
                CategoriaId = categoria.CategoriaId,
                PeriodicidadFinanzas1 = _periodicidad1,
                PeriodicidadFinanzas2 = _periodicidad2,
                TipoSerie = this._tipoSerie
            };
            await _navigationService.Navigate<MisFinanzasComparativaSubcategoriasViewModel, MisFinanzasComparativaSubcategoriasViewModelArgs>(argsSubcategorias);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteSeleccionarCategoriaCommand(ChartCategoriaComparativaPfm categoria)
    {
        // Only categories with a positive id can be opened.
        return categoria.CategoriaId > 0;
    }

    private IMvxCommand _activarModoDiscretoCommand;
    public IMvxCommand ActivarModoDiscretoCommand
    {
        get
        {
            return _activarModoDiscretoCommand ?? (_activarModoDiscretoCommand = new MvxCommand(
                () => { ExecuteActivarModoDiscretoCommand(); },
                () => { return CanExecuteActivarModoDiscretoCommand(); }));
        }
    }

    private void ExecuteActivarModoDiscretoCommand()
    {
        // Flips the local flag and writes it to the shared flag, which other screens read when
        // they appear.
        OcultarInfoSensible = !OcultarInfoSensible;
        App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
        ActualizarModoDiscreto();
    }

    private bool CanExecuteActivarModoDiscretoCommand()
    {
        // The toggle is enabled only while discreet mode is visible, which depends on the user's
        // profile setting loaded in Initialize.
        return this.ModoDiscretoVisible;
    }

    private void ActualizarModoDiscreto()
    {
        /* Ingresos, Gasto, neto */
        InitInfoIngresosGastosNeto();
        // ToList forces the lazy Select to run, and that is what applies the new masking flag to
        // every chart value. The list itself is not used.
        var serie = InformeComparativaCategorias?.Serie?.Valores?.Select(v =>
        {
            v.ImporteDiscretoVisible = OcultarInfoSensible;
            return v;
        }).ToList();
    }

    private bool _modoDiscretoVisible = false;
    public bool ModoDiscretoVisible
    {
        get => _modoDiscretoVisible; set
        {
            SetProperty(ref _modoDiscretoVisible, value);
            // Keeps the toggle command's enabled state in line with this property, since
            // CanExecuteActivarModoDiscretoCommand returns it.
            ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
        }
    }
}

/// <summary>
/// Navigation arguments that Initialize reads through InputParameter: the initially selected series
/// and the two periods to compare.
/// </summary>
public class MisFinanzasComparativaViewModelArgs
{
    public MisFinanzasTipoSerieEnum TipoSerie { get; set; }

    public Models.PeriodicidadFinanzas PeriodicidadFinanzas1 { get; set; }

    public Models.PeriodicidadFinanzas PeriodicidadFinanzas2 { get; set; }
}
