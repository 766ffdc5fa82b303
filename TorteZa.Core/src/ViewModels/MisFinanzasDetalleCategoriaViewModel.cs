/*
 * Runs a detail screen for one income or expense category. It shows a chart of a short window of
 * periods and, below it, a breakdown by category for the selected date. Initialize captures the
 * navigation arguments. ViewAppearing moves the selected date away from the oldest periods
 * allowed, loads the chart window through the finance manager, then computes the selected total,
 * the arrow visibilities and the breakdown. The selected date lives in
 * _inputArgs.FechaSeleccionada, and fechaInicioGrafica and fechaFinGrafica hold the window bounds.
 * The categories response is cached, so selecting a date inside the window needs no new request. A
 * window must be loaded before the total or the breakdown is recomputed, because both read the
 * chart view model and the cache.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;
using MvvmCross;
using TorteZa.Core.Managers.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Presenters.Hints;
using System.Transactions;
using Microsoft.Maui.Devices;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Wizard-style screen that takes its arguments from the base class as InputParameter, and whose
/// back navigation is overridden below.
/// </summary>
public class MisFinanzasDetalleCategoriaViewModel : BaseReturnableWizardViewModel<MisFinanzasDetalleCategoriaViewModelArgs>
{
    private const int SALTOSPORPAGINA = 3;

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    private readonly IPFMFinanzasManager _finanzasManager;
    private readonly IEventoManager _eventoManager;
    /// <summary>
    /// Set from InputParameter in Initialize. Its FechaSeleccionada is changed in place by every
    /// date, period and page command, so it always holds the currently selected date.
    /// </summary>
    private MisFinanzasDetalleCategoriaViewModelArgs _inputArgs;
    /// <summary>
    /// Response from the last successful chart load. ReloadInformePorCategorias slices it by date,
    /// so a failed load leaves the previous response in place.
    /// </summary>
    private IngresosGastosCategoriasResponse _ingresosGastosCategoriasResponse;
    /// <summary>
    /// Start of the loaded chart window, taken three periods before fechaFinGrafica by
    /// AddPeriodToDate. Period changes compare against it, and the left double arrow tests it.
    /// </summary>
    private DateTime fechaInicioGrafica;
    /// <summary>
    /// End of the loaded chart window, which is the date the data was requested for. Period changes
    /// compare against it, and the right double arrow tests it.
    /// </summary>
    private DateTime fechaFinGrafica;

    public MisFinanzasDetalleCategoriaViewModel(IPFMFinanzasManager finanzasManager, IEventoManager eventoManager)
    {
        _finanzasManager = finanzasManager;
        _eventoManager = eventoManager;
    }

    public override void Prepare(MisFinanzasDetalleCategoriaViewModelArgs args)
    {
        base.Prepare(args);
    }

    /// <summary>
    /// Sets the title and the discreet flag, and captures the arguments. ViewAppearing reads
    /// _inputArgs, so it relies on this having run first.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // A null app-wide value counts as not hiding amounts.
            OcultarInfoSensible = App.OcultarInfoSensibleGeneral != null ? App.OcultarInfoSensibleGeneral.Value : false;
            _inputArgs = InputParameter;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Runs on every appearance and fetches the data again. The method is async void, so every
    /// exception must be caught inside it and passed to the error handler.
    /// </summary>
    public async override void ViewAppearing()
    {
        base.ViewAppearing();
        try
        {
            IsBusy = true;
            TipoSerie = _inputArgs.TipoSerie;
            EsGasto = TipoSerie == MisFinanzasTipoSerieEnum.Gastos;
            Categoria = GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
            TituloGrafica = EsGasto ? GetLocalizedSharedText("Gastos") : GetLocalizedSharedText("Ingresos");
            CategoriaId = _inputArgs.CategoriaId;

            // GetInicioFechaMinimaGrafica moves FechaSeleccionada forward by N periods as a side
            // effect and returns N. The chart is then loaded with that later date as its end, so
            // the window never starts before the oldest month allowed. Afterwards the selected
            // date is moved back by N.
            var tipoPeriodicidad = InputParameter.Periodicidad.TipoPeriodicidad;
            var inicioFechaMinimaGrafica = GetInicioFechaMinimaGrafica(tipoPeriodicidad);
            
            // The window is loaded with the shifted date. Example: the oldest month is April 2022
            // and April 2022 is selected. The date becomes July 2022, and the window runs from
            // April to July.
            await InitInformeFinanzas();
            // Puts the user's original date back, so it is selected at the left edge of the window
            // instead of at its end.
            if (inicioFechaMinimaGrafica > 0)
            {
                if (tipoPeriodicidad == TipoPeriodicidad.Mensual)
                {
                    _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddMonths(-inicioFechaMinimaGrafica);
                }
                else if (tipoPeriodicidad == TipoPeriodicidad.Anual)
                {
                    _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddYears(-inicioFechaMinimaGrafica);
                }
            }
            // Highlights the selected point only after the date is restored, so the restored date
            // is the one marked on the chart.
            InformeFinanzas.SetFechaSeleccionada(_inputArgs.FechaSeleccionada);
            ReloadTotalIngresoGastoSeleccionado();
            ReloadInformePorCategorias();

            // The audit event is not awaited. Its exceptions are only logged, so a failed
            // registration does not interrupt the screen.
            _eventoManager.RegistrarEvento(EventoAuditoriaEnum.MFVerDetalleCategoria).LogExceptions();
            // The toggle is shown only when the user's profile enables discreet mode. Any null
            // along the chain counts as disabled.
            ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo == true;
            // The app-wide flag is read again on each appearance, so a change made on another
            // screen since Initialize is picked up.
            OcultarInfoSensible = App.OcultarInfoSensibleGeneral != null ? App.OcultarInfoSensibleGeneral.Value : false;
            // Recomputes the total and marks every breakdown value with the current hide flag.
            ActualizarModoDiscreto();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns how many periods the selected date must move forward so that a four-period window
    /// ending there starts no earlier than the oldest month shown. It also applies that move to
    /// FechaSeleccionada.
    /// </summary>
    private int GetInicioFechaMinimaGrafica(TipoPeriodicidad tipoPeriodicidad)
    {
        var finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
        // Oldest month shown: now minus the configured number of years, plus one month. Example:
        // with 2 years in March 2024, this is April 2022.
        var fechaResultado = DateTime.Now.AddYears(-finanzasManager.GetNumerosAniosMostrarGrafica()).AddMonths(1);
        var indicaMoverGrafica = 0;
        // Monthly case: the oldest month moves 3, the next month moves 2 and the one after moves
        // 1. Any later month is left alone and returns 0.
        if (tipoPeriodicidad == TipoPeriodicidad.Mensual)
        {
            // Only year and month are compared, so the day of the month does not matter.
            if (_inputArgs.FechaSeleccionada.Year == fechaResultado.Year && _inputArgs.FechaSeleccionada.Month == fechaResultado.Month)
            {
                indicaMoverGrafica = 3;
                _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddMonths(indicaMoverGrafica);
            }
            else if (_inputArgs.FechaSeleccionada.Year == fechaResultado.AddMonths(1).Year && _inputArgs.FechaSeleccionada.Month == fechaResultado.AddMonths(1).Month)
            {
                indicaMoverGrafica = 2;
                _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddMonths(indicaMoverGrafica);
            }
            else if (_inputArgs.FechaSeleccionada.Year == fechaResultado.AddMonths(2).Year && _inputArgs.FechaSeleccionada.Month == fechaResultado.AddMonths(2).Month)
            {
                indicaMoverGrafica = 1;
                _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddMonths(indicaMoverGrafica);
            }
        }
        else if (tipoPeriodicidad == TipoPeriodicidad.Anual)
        {
            // Yearly case: the oldest year moves 2 and the next year moves 1. Later years return
            // 0.
            if (_inputArgs.FechaSeleccionada.Year == fechaResultado.Year)
            {
                indicaMoverGrafica = 2;
                _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddYears(indicaMoverGrafica);
            }
            else if (_inputArgs.FechaSeleccionada.Year == fechaResultado.Year + 1)
            {
                indicaMoverGrafica = 1;
                _inputArgs.FechaSeleccionada = _inputArgs.FechaSeleccionada.AddYears(indicaMoverGrafica);
            }
        }
        return indicaMoverGrafica;
    }

    public override void ViewDisappeared()
    {
        base.ViewDisappeared();
        // The busy flag stays set while the view is hidden. The finally block of ViewAppearing
        // clears it when the view returns.
        IsBusy = true;
    }

    /// <summary>
    /// Looks up the category name in the signed-in user's PFM category list by id. It returns null
    /// when no category matches.
    /// </summary>
    private string GetNombreCategoriaOrDefault(int categoriaId, string defaultValue = null)
    {
        var categoria = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == categoriaId);
        if(categoria != null)
        { 
            return categoria.Nombre;
        }

        return null;
    }

    /// <summary>
    /// Reinicial el lo precargado en la grafica
    /// </summary>
    private async Task InitInformeFinanzas()
    {
        try
        {
            // The requested date becomes the window end, and the start is taken three periods
            // earlier, so the window covers four periods.
            this.fechaFinGrafica = _inputArgs.FechaSeleccionada;
            this.fechaInicioGrafica = _finanzasManager.AddPeriodToDate(_inputArgs.FechaSeleccionada, _inputArgs.Periodicidad.TipoPeriodicidad, -3);
            
            // Recoger informe resumen de la categoria
            var informeCategoriaResult = await _finanzasManager.GetIngresosGastosCategoriasCompleta(this._inputArgs.CategoriaId, this._inputArgs.FechaSeleccionada);
            // When the result reports errors, the chart is replaced by an error view model and the
            // method returns early. The cached categories response is left unchanged.
            if(informeCategoriaResult.HasErrors)
            {
                this.InformeFinanzas = InformeFinanzasViewModel.CreateWithError(informeCategoriaResult.ErrorString);
                this.InformeFinanzas.Titulo = this.GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
                return;
            }

            // reservamos la respuesta para cuando usuario selecciona una categoria en la gráfica de evolución
            // esa respuesta ya estara en memoria y así no hace falta hacer petición
            this._ingresosGastosCategoriasResponse = informeCategoriaResult.IngresosGastosCategoriasResponse; 

            // Builds the chart from the income and expense part of the result, using the current
            // periodicity.
            var informeCategoriaViewModel = InformeFinanzasViewModel.CreateFromResponse(informeCategoriaResult.IngresosGastosResponse, this._inputArgs.Periodicidad);
            // Chart actions are wired to this screen's commands. The cast works because the getter
            // always creates an MvxCommand<ChartDataPointPfm>.
            informeCategoriaViewModel.CompararCommand =  this.CompararIngresosGastosCommand;
            informeCategoriaViewModel.SeleccionarValorCommand =  (MvxCommand<ChartDataPointPfm>)this.SeleccionarValorInformeIngresosGastosCommand;
            informeCategoriaViewModel.Titulo = this.GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
            this.InformeFinanzas = informeCategoriaViewModel;
        }
        catch(Exception ex)
        {
            // A failure while fetching or building becomes an error chart instead of being
            // rethrown, so the caller's catch is not reached for it.
            var informeCategoriaViewModel = InformeFinanzasViewModel.CreateWithError(ex);
            informeCategoriaViewModel.Titulo = this.GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
            this.InformeFinanzas = informeCategoriaViewModel;
        }
    }

    MisFinanzasTipoSerieEnum _tipoSerie;
    public MisFinanzasTipoSerieEnum TipoSerie
    {
        get => _tipoSerie;
        private set => SetProperty(ref _tipoSerie, value);
    }

    bool _esGasto;
    public bool EsGasto
    {
        get => _esGasto;
        private set => SetProperty(ref _esGasto, value);
    }

    int _categoriaId;
    public int CategoriaId
    {
        get => _categoriaId;
        private set => SetProperty(ref _categoriaId, value);
    }

    string _categoria;
    public string Categoria
    {
        get => _categoria;
        private set => SetProperty(ref _categoria, value);
    }

    string _tituloGrafica;
    public string TituloGrafica
    {
        get => _tituloGrafica;
        private set => SetProperty(ref _tituloGrafica, value);
    }

    /// <summary>
    /// Replaced by a whole new instance on each load, so the selected point must be marked again
    /// after every reload.
    /// </summary>
    InformeFinanzasViewModel _informeFinanzas;
    public InformeFinanzasViewModel InformeFinanzas
    {
        get => _informeFinanzas;
        private set => SetProperty(ref _informeFinanzas, value);
    }

    string _totalSeleccionadoLabel;
    public string TotalSeleccionadoLabel
    {
        get => _totalSeleccionadoLabel;
        private set => SetProperty(ref _totalSeleccionadoLabel, value);
    }

    /// <summary>
    /// Formatted amount with its currency, or a masked value when sensitive data is hidden.
    /// </summary>
    string _totalSeleccionado;
    public string TotalSeleccionado
    {
        get => _totalSeleccionado;
        private set => SetProperty(ref _totalSeleccionado, value);
    }

    InformeFinanzasPorCategoriaViewModel _informePorCategorias;
    public InformeFinanzasPorCategoriaViewModel InformePorCategorias
    {
        get => _informePorCategorias;
        private set => SetProperty(ref _informePorCategorias, value);
    }

    /// <summary>
    /// Created lazily on first access and reused afterwards, like the other commands here.
    /// </summary>
    IMvxCommand _seleccionarCategoriaCommand;
    public IMvxCommand SeleccionarCategoriaCommand
    {
        get
        {
            _seleccionarCategoriaCommand = _seleccionarCategoriaCommand ?? new MvxCommand<ChartCategoriaPfm>(
                async (ChartCategoriaPfm categoria) => await ExecuteSeleccionarCategoriaCommand(categoria),
                (ChartCategoriaPfm categoria) => CanExecuteSeleccionarCategoriaCommand(categoria));
            return _seleccionarCategoriaCommand;
        }
    }

    /// <summary>
    /// Opens the detail-with-movements screen for the tapped category. It carries over the current
    /// selected date, periodicity and series type.
    /// </summary>
    private async Task ExecuteSeleccionarCategoriaCommand(ChartCategoriaPfm categoria)
    {
        try
        {
            var args = new MisFinanzasDetalleCategoriaConMovimientosViewModelArgs()
            {
                CategoriaId = categoria.CategoriaId,
                FechaSeleccionada = _inputArgs.FechaSeleccionada,
                Periodicidad = _inputArgs.Periodicidad,
                TipoSerie = _inputArgs.TipoSerie
            };
            await _navigationService.Navigate<MisFinanzasDetalleCategoriaConMovimientosViewModel, MisFinanzasDetalleCategoriaConMovimientosViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Always executable, whatever category is passed.
    /// </summary>
    private bool CanExecuteSeleccionarCategoriaCommand(ChartCategoriaPfm categoriaId)
    {
        return true;
    }

    IMvxCommand _seleccionarValorInformeIngresosGastos;
    public IMvxCommand SeleccionarValorInformeIngresosGastosCommand
    {
        get
        {
            _seleccionarValorInformeIngresosGastos = _seleccionarValorInformeIngresosGastos ?? new MvxCommand<ChartDataPointPfm>(
                async (ChartDataPointPfm datapoint) => await ExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint),
                (ChartDataPointPfm datapoint) => CanExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint));
            return _seleccionarValorInformeIngresosGastos;
        }
    }

    /// <summary>
    /// Selecting a chart point needs no request. The point lies inside the loaded window, and the
    /// cached response already holds its breakdown.
    /// </summary>
    private async Task ExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
    {
        try
        {
            IsBusy = true;
            this._inputArgs.FechaSeleccionada = datapoint.Date;
            this.InformeFinanzas.SetFechaSeleccionada(this._inputArgs.FechaSeleccionada);
            ReloadTotalIngresoGastoSeleccionado();
            ReloadInformePorCategorias();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// A null point disables the command.
    /// </summary>
    private bool CanExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
    {
        return datapoint != null;
    }

    bool mostrarMenuVisible;

    public bool MostrarMenuVisible
    {
        get => mostrarMenuVisible; set => SetProperty(ref mostrarMenuVisible, value);
    }

    IMvxAsyncCommand _mostrarMenuCommand;
    public IMvxAsyncCommand MostrarMenuCommand
    {
        get
        {
            _mostrarMenuCommand = _mostrarMenuCommand ?? new MvxAsyncCommand(
                async () => await ExecuteMostrarMenuCommand(),
                () => CanExecuteMostrarMenuCommand()
                );
            return _mostrarMenuCommand;
        }
    }

    /// <summary>
    /// Toggles the menu, then always hides it after 4 seconds. If the user taps twice within that
    /// time, the first delay still ends by setting it false.
    /// </summary>
    private async Task ExecuteMostrarMenuCommand()
    {
        try
        {
            MostrarMenuVisible = !MostrarMenuVisible;
            await Task.Delay(4000);
            MostrarMenuVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }      
    }

    private bool CanExecuteMostrarMenuCommand()
    {
        return true;
    }

    IMvxCommand mvxCommand;
    public IMvxCommand CompararIngresosGastosCommand
    {
        get
        {
            mvxCommand = mvxCommand ?? new MvxCommand(
                async () => await ExecuteCompararIngresosGastosCommand(),
                () => CanExecuteCompararIngresosGastosCommand()
                );
            return mvxCommand;
        }
    }

    /// <summary>
    /// Opens the comparison selector for this category, with the current periodicity and series
    /// type.
    /// </summary>
    private async Task ExecuteCompararIngresosGastosCommand()
    {
        try
        {
            var args = new MisFinanzasComparativaSelectorViewModelArgs()
            {
                CategoriaSeleccionada = _inputArgs.CategoriaId,
                Periodicidad = _inputArgs.Periodicidad,
                TipoSerie = _inputArgs.TipoSerie
            };
            await _navigationService.Navigate<MisFinanzasComparativaSelectorViewModel, MisFinanzasComparativaSelectorViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteCompararIngresosGastosCommand()
    {
        return true;
    }

    /// <summary>
    /// Does the same as InitInformeFinanzas for a given window end. It also clears IsBusy in its
    /// finally, so the busy flag drops before the caller finishes its recalculation.
    /// </summary>
    private async Task ReloadInformeFinanzas(DateTime fechaFin)
    {
        try
        {
            this.fechaFinGrafica = fechaFin;
            // The window start is kept three periods before the new end, which keeps the
            // four-period width that the page commands rely on.
            this.fechaInicioGrafica = _finanzasManager.AddPeriodToDate(fechaFin, _inputArgs.Periodicidad.TipoPeriodicidad, -3);
            // Recoger informe resumen de la categoria
            var informeCategoriaResult = await _finanzasManager.GetIngresosGastosCategoriasCompleta(this._inputArgs.CategoriaId, fechaFin);
            if (informeCategoriaResult.HasErrors)
            {
                this.InformeFinanzas = InformeFinanzasViewModel.CreateWithError(informeCategoriaResult.ErrorString);
                this.InformeFinanzas.Titulo = this.GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
                return;
            }

            // reservamos la respuesta para cuando usuario selecciona una categoria en la gráfica de evolución
            // esa respuesta ya estara en memoria y así no hace falta hacer petición
            this._ingresosGastosCategoriasResponse = informeCategoriaResult.IngresosGastosCategoriasResponse;
            var informeCategoriaViewModel = InformeFinanzasViewModel.CreateFromResponse(informeCategoriaResult.IngresosGastosResponse, this._inputArgs.Periodicidad);

            informeCategoriaViewModel.CompararCommand = this.CompararIngresosGastosCommand;
            informeCategoriaViewModel.SeleccionarValorCommand = (MvxCommand<ChartDataPointPfm>)this.SeleccionarValorInformeIngresosGastosCommand;
            informeCategoriaViewModel.Titulo = this.GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
            
            this.InformeFinanzas = informeCategoriaViewModel;
        }
        catch (Exception ex)
        {
            var informeCategoriaViewModel = InformeFinanzasViewModel.CreateWithError(ex);
            informeCategoriaViewModel.Titulo = this.GetNombreCategoriaOrDefault(_inputArgs.CategoriaId);
            this.InformeFinanzas = informeCategoriaViewModel;
        }
        finally
        {   
            IsBusy = false;
        }
    }

    /// <summary>
    /// Calcula el importe a mostrar del total de Ingresos/Gastos en función de la fecha seleccionada
    /// Y la visibilidad de las flechas del selector de periodo en función de si tiene sentido cambiar de periodo o no
    /// </summary>
    private void ReloadTotalIngresoGastoSeleccionado()
    {
        // The currency symbol is fixed and is not taken from the data.
        var moneda = "€";
        double importeTotalSeleccionado = 0;
        IEnumerable<ChartDataPointPfm> puntosGrafico = null;
        // Chooses the series that matches the screen's series type and sets the matching label.
        switch (_inputArgs.TipoSerie)
        {
            case MisFinanzasTipoSerieEnum.Ingresos:
                TotalSeleccionadoLabel = GetLocalizedText("Ingresos");
                puntosGrafico = InformeFinanzas.Ingresos.Valores;
                break;
            case MisFinanzasTipoSerieEnum.Gastos:
                TotalSeleccionadoLabel = GetLocalizedText("Gastos");
                puntosGrafico = InformeFinanzas.Gastos.Valores;
                break;
            case MisFinanzasTipoSerieEnum.Neto:
                TotalSeleccionadoLabel = GetLocalizedText("Netos");
                puntosGrafico = InformeFinanzas.Netos.Valores;
                break;
        }

        // Finds the point by exact date equality. If no point matches, the total shows 0.
        var punto = puntosGrafico.FirstOrDefault(val => val.Date == _inputArgs.FechaSeleccionada);
        // The single arrows test one period before and after the selected date.
        LeftArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(_inputArgs.FechaSeleccionada, -1);
        RightArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(_inputArgs.FechaSeleccionada, 1);

        // The double arrows test one period beyond each window edge, which is whether another page
        // exists in that direction.
        LeftDoubleArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(this.fechaInicioGrafica, -1);
        RightDoubleArrowVisibility = _finanzasManager.PuedeCambiarPeriodo(this.fechaFinGrafica, 1);

        if (punto != null)
        {
            importeTotalSeleccionado = punto.Valor;
        }
        // N0 rounds to whole units with the current culture's group separator. For example,
        // 1234.56 shows as 1,235 € where the separator is a comma. Hidden mode shows four
        // asterisks before the symbol.
        TotalSeleccionado = OcultarInfoSensible ? $"**** {moneda}" : $"{importeTotalSeleccionado:N0} {moneda}";
    }

    /// <summary>
    /// Calcula los datos del gráfico de categorias en función de la fecha seleccionada
    /// </summary>
    private void ReloadInformePorCategorias()
    {
        try
        {    
            // Slices the cached response for the selected date and builds the breakdown for the
            // current series type. Any failure here becomes an error state for the breakdown
            // instead of propagating.
            var informePorCat = InformeFinanzasPorCategoriaViewModel.CreateFromResponse(this._ingresosGastosCategoriasResponse.Select(this._inputArgs.FechaSeleccionada), _inputArgs.TipoSerie);
            InformePorCategorias = informePorCat;
        }
        catch (Exception ex)
        {
            InformePorCategorias = InformeFinanzasPorCategoriaViewModel.CreateWithError(ex);
        }
    }

    public override Dictionary<string, string> GenerarDataLayer()
    {
        // Data layer for analytics, made of three fixed subsection names.
        return new AdobeAnalyticsService.DataLayerBuilder().WithSubsections("mis finanzas", "pantalla principal", "gastos por categoria").Build();
    }

    public async override Task OnBackNavigation()
    {
        // When the arguments ask for it, back navigation goes to the main finances screen instead
        // of closing this one. The detail screen is taken off the stack before navigating on
        // Android, and after navigating on iOS.
        if (InputParameter != null && InputParameter.NavigateMisFinanzas)
        {
            if (App.IsAndroid())
            {
                _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(MisFinanzasDetalleCategoriaViewModel)));
            }

            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());

            if (App.IsiOS())
            {
                _navigationService.ChangePresentation(new MvxRemovePresentationHint(typeof(MisFinanzasDetalleCategoriaViewModel)));
            }
        }
        else
        {
            // Otherwise this screen simply closes.
            await _navigationService.Close(this);
        }
    }

    IMvxCommand _cambiarPeriodoCommand;
    public IMvxCommand CambiarPeriodoCommand
    {
        get
        {
            // The parameter is the direction: -1 moves one period back and 1 moves one period
            // forward.
            _cambiarPeriodoCommand = _cambiarPeriodoCommand ?? new MvxCommand<int>(
                async (direction) => await ExecuteCambiarPeriodoCommand(direction),
                (direction) => CanExecuteCambiarPeriodoCommand(direction)
                );
            return _cambiarPeriodoCommand;
        }
    }

    IMvxAsyncCommand _irPeriodoAnteriorCommand;
    public IMvxAsyncCommand IrPeriodoAnteriorCommand
    {
        get
        {
            this._irPeriodoAnteriorCommand = this._irPeriodoAnteriorCommand ?? new MvxAsyncCommand(
                async () => await ExecuteIrPeriodoAnteriorCommand(),
                () => CanExecuteIrPeriodoAnteriorCommand()
                );
            return this._irPeriodoAnteriorCommand;
        }
    }

    /// <summary>
    /// Moves one period back. It clears IsBusy again after the inner command's own finally.
    /// </summary>
    private async Task ExecuteIrPeriodoAnteriorCommand()
    {
        try
        {
            await this.ExecuteCambiarPeriodoCommand(-1);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    private bool CanExecuteIrPeriodoAnteriorCommand()
    {
        return true;
    }


    IMvxAsyncCommand _irPeriodoPosteriorCommand;
    public IMvxAsyncCommand IrPeriodoPosteriorCommand
    {
        get
        {
            this._irPeriodoPosteriorCommand = this._irPeriodoPosteriorCommand ?? new MvxAsyncCommand(
                async () => await this.ExecuteIrPeriodoPosteriorCommand(),
                () => this.CanExecuteIrPeriodoPosteriorCommand()
                );
            return this._irPeriodoPosteriorCommand;
        }
    }

    /// <summary>
    /// Moves one period forward, in the same way as the previous-period command.
    /// </summary>
    private async Task ExecuteIrPeriodoPosteriorCommand()
    {
        try
        {
            await this.ExecuteCambiarPeriodoCommand(1);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    private bool CanExecuteIrPeriodoPosteriorCommand()
    {
        return true;
    }

    private async Task ExecuteCambiarPeriodoCommand(int direction)
    {
        try
        {
            // The manager computes the neighbouring period date, which becomes the new selected
            // date.
            var nuevaFecha = _finanzasManager.CambiarPeriodo(_inputArgs.FechaSeleccionada, direction);
            _inputArgs.FechaSeleccionada = nuevaFecha;
            
            // A new request is made only when the new date falls outside the loaded window. The
            // window then slides by one period in the same direction. Example: with a January to
            // April window, moving +1 from April selects May, the new end is May and the window
            // becomes February to May.
            if (nuevaFecha < this.fechaInicioGrafica || nuevaFecha > this.fechaFinGrafica)
            {
                IsBusy = true;
                var newFechaFin = _finanzasManager.AddPeriodToDate(this.fechaFinGrafica, _inputArgs.Periodicidad.TipoPeriodicidad, direction);                
                await ReloadInformeFinanzas(newFechaFin);
            }
            // The total and breakdown are recomputed after any reload, because both read the
            // current chart view model and the cache.
            ReloadTotalIngresoGastoSeleccionado();
            ReloadInformePorCategorias();
            // Marking is done last, because a reload replaced InformeFinanzas with a new instance.
            this.InformeFinanzas.SetFechaSeleccionada(this._inputArgs.FechaSeleccionada);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Enabled only when the manager allows a move from the selected date in that direction.
    /// </summary>
    private bool CanExecuteCambiarPeriodoCommand(int direction)
    {
        return _finanzasManager.PuedeCambiarPeriodo(_inputArgs.FechaSeleccionada, direction);
    }

    bool _leftArrowVisibility;
    public bool LeftArrowVisibility
    {
        get => _leftArrowVisibility;
        private set => SetProperty(ref _leftArrowVisibility, value);
    }

    bool _rightArrowVisibility;
    public bool RightArrowVisibility
    {
        get => _rightArrowVisibility;
        private set => SetProperty(ref _rightArrowVisibility, value);
    }

    IMvxCommand _AdelantarPaginaCommand;
    public IMvxCommand AdelantarPaginaCommand
    {
        get
        {
            _AdelantarPaginaCommand = _AdelantarPaginaCommand ?? new MvxCommand<int>(
                async (direction) => await ExecuteAdelantarPaginaCommand(direction),
                (direction) => CanExecuteAdelantarPaginaCommand(direction)
                );
            return _AdelantarPaginaCommand;
        }
    }

    /// <summary>
    /// Moves the window end forward by direction periods. It steps one period less each time the
    /// candidate is later than now. Example: monthly, an April end, direction 4 and now mid-June.
    /// August and July are too late, so June becomes the new end and the selected date.
    /// </summary>
    private async Task ExecuteAdelantarPaginaCommand(int direction)
    {
        try
        {
            IsBusy = true;
            int contador = direction;
            var newFechaSeleccionada = fechaFinGrafica;
            do
            {
                newFechaSeleccionada = _finanzasManager.AddPeriodToDate(this.fechaFinGrafica, _inputArgs.Periodicidad.TipoPeriodicidad, contador);
                contador--;
            }
            while (newFechaSeleccionada > DateTime.Now);
            // The new end is also selected, so after paging the selection sits at the right edge.
            _inputArgs.FechaSeleccionada = newFechaSeleccionada;

            await ReloadInformeFinanzas(newFechaSeleccionada);
            ReloadTotalIngresoGastoSeleccionado();
            ReloadInformePorCategorias();
            this.InformeFinanzas.SetFechaSeleccionada(this._inputArgs.FechaSeleccionada);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Follows the right double arrow computed in ReloadTotalIngresoGastoSeleccionado.
    /// </summary>
    private bool CanExecuteAdelantarPaginaCommand(int direction)
    {
        return this.RightDoubleArrowVisibility;
    }

    IMvxCommand _AtrasarPaginaCommand;
    public IMvxCommand AtrasarPaginaCommand
    {
        get
        {
            _AtrasarPaginaCommand = _AtrasarPaginaCommand ?? new MvxCommand<int>(
                async (direction) => await ExecuteAtrasarPaginaCommand(direction),
                (direction) => CanExecuteAtrasarPaginaCommand(direction)
                );
            return _AtrasarPaginaCommand;
        }
    }

    /// <summary>
    /// Moves the window start back by up to -direction periods. It steps one period less each time
    /// the candidate is older than the configured years allow. Then it selects and loads a window
    /// that ends -direction - 1 periods after the new start.
    /// </summary>
    private async Task ExecuteAtrasarPaginaCommand(int direction)
    {
        try
        {
            this.IsBusy = true;
            int contador = direction;
            var newFechaInicio = this.fechaInicioGrafica;
            var finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
            var numeroAniosAMostrar = finanzasManager.GetNumerosAniosMostrarGrafica();
            do
            {
                newFechaInicio = _finanzasManager.AddPeriodToDate(this.fechaInicioGrafica, _inputArgs.Periodicidad.TipoPeriodicidad, contador);
                contador++;
            }
            while (newFechaInicio < DateTime.Now.AddYears(-numeroAniosAMostrar));
            // For direction -4 this is start plus 3 periods, which matches the four-period width.
            // Example: a September to December window pages back to May, and August becomes the
            // new end and selection.
            _inputArgs.FechaSeleccionada = _finanzasManager.AddPeriodToDate(newFechaInicio, _inputArgs.Periodicidad.TipoPeriodicidad, -direction - 1);

            await ReloadInformeFinanzas(_inputArgs.FechaSeleccionada);
            ReloadTotalIngresoGastoSeleccionado();
            ReloadInformePorCategorias();
            this.InformeFinanzas.SetFechaSeleccionada(this._inputArgs.FechaSeleccionada);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteAtrasarPaginaCommand(int direction)
    {
        // Follows the left double arrow computed in ReloadTotalIngresoGastoSeleccionado.
        return this.LeftDoubleArrowVisibility;
    }

    IMvxAsyncCommand _IrPaginaAnteriorCommand;
    public IMvxAsyncCommand IrPaginaAnteriorCommand
    {
        get
        {
            this._IrPaginaAnteriorCommand = this._IrPaginaAnteriorCommand ?? new MvxAsyncCommand(
                async () => await ExecuteIrPaginaAnteriorCommand(),
                () => CanExecuteIrPaginaAnteriorCommand()
                );
            return this._IrPaginaAnteriorCommand;
        }
    }

    private async Task ExecuteIrPaginaAnteriorCommand()
    {
        try
        {
            // -4 pages back by a full window of four periods.
            await this.ExecuteAtrasarPaginaCommand(-4);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteIrPaginaAnteriorCommand()
    {
        return true;
    }

    IMvxAsyncCommand _IrPaginaPosteriorCommand;
    public IMvxAsyncCommand IrPaginaPosteriorCommand
    {
        get
        {
            this._IrPaginaPosteriorCommand = this._IrPaginaPosteriorCommand ?? new MvxAsyncCommand(
                async () => await this.ExecuteIrPaginaPosteriorCommand(),
                () => this.CanExecuteIrPaginaPosteriorCommand()
                );
            return this._IrPaginaPosteriorCommand;
        }
    }

    private async Task ExecuteIrPaginaPosteriorCommand()
    {
        try
        {
            // 4 pages forward by a full window of four periods. ExecuteAdelantarPaginaCommand
            // limits the move so it never goes past now.
            await this.ExecuteAdelantarPaginaCommand(4);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteIrPaginaPosteriorCommand()
    {
        return true;
    }

    bool _leftDoubleArrowVisibility;
    public bool LeftDoubleArrowVisibility
    {
        get => _leftDoubleArrowVisibility;
        private set => SetProperty(ref _leftDoubleArrowVisibility, value);
    }

    bool _rightDoubleArrowVisibility;
    public bool RightDoubleArrowVisibility
    {
        get => _rightDoubleArrowVisibility;
        private set => SetProperty(ref _rightDoubleArrowVisibility, value);
    }

    IMvxCommand _activarModoDiscretoCommand;
    public IMvxCommand ActivarModoDiscretoCommand
    {
        get
        {
            _activarModoDiscretoCommand = _activarModoDiscretoCommand ?? new MvxCommand(
                ExecuteActivarModoDiscretoCommand,
                CanExecuteActivarModoDiscretoCommand
                );
            return _activarModoDiscretoCommand;
        }
    }

    /// <summary>
    /// Flips the hide flag and writes it to the app-wide value, so other screens read the same
    /// setting. Then it refreshes the amounts shown here.
    /// </summary>
    private void ExecuteActivarModoDiscretoCommand()
    {
        OcultarInfoSensible = !OcultarInfoSensible;
        App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
        ActualizarModoDiscreto();
    }

    /// <summary>
    /// Available only while the profile enables discreet mode.
    /// </summary>
    private bool CanExecuteActivarModoDiscretoCommand()
    {
        return ModoDiscretoVisible;
    }

    private void ActualizarModoDiscreto()
    {
        // Recomputing the total applies the mask to the headline amount.
        ReloadTotalIngresoGastoSeleccionado();
        if (InformePorCategorias?.Serie?.Valores != null)
        {
            // ToList forces the mutating lambda to run now, once per value. The list is assigned
            // back, and the parent property notification makes bindings read it again.
            var valoresSeleccionados = InformePorCategorias.Serie.Valores
                .Select(v =>
                {
                    v.ImporteDiscretoVisible = OcultarInfoSensible;
                    return v;
                }).ToList();
            InformePorCategorias.Serie.Valores = valoresSeleccionados;
            RaisePropertyChanged(nameof(InformePorCategorias));
        }
    }

    bool _modoDiscretoVisible;
    public bool ModoDiscretoVisible
    {
        get => _modoDiscretoVisible;
        // The setter raises CanExecuteChanged so the toggle command's availability follows this
        // flag.
        set
        {
            SetProperty(ref _modoDiscretoVisible, value);
            ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
        }
    }

}
