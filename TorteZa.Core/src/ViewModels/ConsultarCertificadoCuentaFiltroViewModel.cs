/*
 * Lets the user pick filters for account certificates (certificate type, state, one date preset or
 * a custom start date) and hands the chosen set back to the screen that opened it. Initialize
 * loads the certificate types through ICertificadosCuentaManager, builds the fixed state list and
 * restores the filters passed in through InputParameter. Every selection setter refreshes the
 * CanExecute state of FiltrarCommand and LimpiarFiltrosCommand. The date setters clear one
 * another, so at most one date source is active at a time. Filtrar closes the screen with a new
 * filter object, while cancel and back close it with the filters originally received.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Wizard step whose result type is CertificadoCuentaFiltroItemViewModel, the object passed back
/// through _navigationService.Close.
/// </summary>
public class ConsultarCertificadoCuentaFiltroViewModel : BaseReturnableWizardViewModel<ConsultarCertificadoCuentaFiltroViewModelArgs, CertificadoCuentaFiltroItemViewModel>
{
    #region Constructor

    public ConsultarCertificadoCuentaFiltroViewModel()
    {

    }

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Runs base initialization first, then shows the busy state while it loads options and
    /// restores the incoming filters. Any exception goes to HandleTalvotixError, and the finally
    /// block always clears IsBusy.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));

            // Sends the screen-state analytics event before any remote call, so the event is
            // recorded even if loading the types fails.
            RegistrarConsultaCertificadosFiltroFlat();

            var tiposCertificadosResponse = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerTiposCertificadoCuenta();

            // A null response or a null TiposCertificado list still produces a dictionary, which
            // on Android holds only the hint entry.
            TiposCertificados = MappingTiposCertificados(tiposCertificadosResponse?.TiposCertificado);

            Estados = CreateListEstados();

            // Kept so that cancel or back can return the caller's original filters unchanged.
            certificadosResultOrigen = InputParameter?.Filtros;

            if (certificadosResultOrigen != null)
            {
                // The preset checks run in a fixed order and only compare the stored start date
                // with each preset's start, so if two presets share the same start date, the
                // earlier check wins. Mes Anterior also requires FechaHasta to match last month's
                // end. A start date that matches no preset is restored as a custom date.
                if (certificadosResultOrigen.FechaEmision.HasValue)
                {
                    //Detectamos que el filtro es Año actual
                    if (certificadosResultOrigen.FechaEmision.Value.SameDayMonthYear(DateTime.Today.GetActualYearBegin()))
                    {
                        AnioActualSeleccionado = true;
                    }
                    //Detectamos que el filtro es últimos 90 días
                    else if (certificadosResultOrigen.FechaEmision.Value.SameDayMonthYear(DateTime.Today.GetLast90DaysBegin()))
                    {
                        Ultimos90DiasSeleccionado = true;
                    }

                    //Detectamos que el filtro es Mes Anterior
                    else if (certificadosResultOrigen.FechaEmision.Value.SameDayMonthYear(DateTime.Today.GetLastMonthBegin()) &&
                            certificadosResultOrigen.FechaHasta.Value.SameDayMonthYear(DateTime.Today.GetLastMonthEnd()))
                    {
                        MesAnteriorSeleccionado = true;
                    }
                    //Detectamos que el filtro es Mes Actual
                    else if (certificadosResultOrigen.FechaEmision.Value.SameDayMonthYear(DateTime.Today.GetActualMonthBegin()))
                    {
                        MesActualSeleccionado = true;
                    }
                    //Detectamos por último, que el filtro es un filtro por fecha
                    else
                    {
                        // Setting FechaEmision to a non-null value also clears all four preset
                        // flags through its setter.
                        FechaEmision = certificadosResultOrigen.FechaEmision;
                        FechaEmisionStr = certificadosResultOrigen.FechaEmision.HasValue ? certificadosResultOrigen.FechaEmision.Value.ToString("dd/MM/yyyy") : string.Empty;
                    }
                }

                // Replays the saved state and type through the same handlers the UI uses, so the
                // command refresh logic runs as well. A null saved value is ignored by these
                // handlers and leaves the current selection as it is.
                await ExecuteSeleccionarEstadoCommand(certificadosResultOrigen.EstadoSeleccionado);
                await ExecuteSeleccionarTipoCertificadoCommand(certificadosResultOrigen.TipoCertificadoSeleccionado);
            }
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

    #endregion

    #region TipoCertificado

    /// <summary>
    /// Builds a code-to-description map for the type picker. Dictionary.Add throws on a duplicate
    /// Codigo, including a code of -1 on Android, where it would collide with the hint. That
    /// exception reaches Initialize's catch.
    /// </summary>
    private IDictionary<int, string> MappingTiposCertificados(IEnumerable<TipoDeCertificado>? tiposCertificado)
    {
        var TiposCertificados = new Dictionary<int, string>();

        // On Android the picker gets a hint entry with key -1. Filtrar, its CanExecute and
        // Limpiar's CanExecute all treat -1 as no selection.
        if (App.IsAndroid())
            TiposCertificados.Add(-1, GetLocalizedText("TipoCertificadoHint"));

        if (tiposCertificado != null && tiposCertificado.Any())
        {
            foreach (var tipoCertificado in tiposCertificado)
            {
                TiposCertificados.Add(tipoCertificado.Codigo, tipoCertificado.Descripcion);
            }
        }

        return TiposCertificados;
    }

    #endregion

    #region Estado

    /// <summary>
    /// Builds the fixed set of state options with hard-coded codes and labels. Codes 1 and 3 are
    /// not included.
    /// </summary>
    private IDictionary<int, string> CreateListEstados()
    {
        var Estados = new Dictionary<int, string>();

        // Same -1 hint convention as the certificate type list, so on Android this is added before
        // the real states.
        if (App.IsAndroid())
            Estados.Add(-1, "Seleccione un estado");

        Estados.Add(0, "Iniciada");
        Estados.Add(2, "Firma Pendiente");
        Estados.Add(4, "Firma Cancelada");
        Estados.Add(5, "Finalizada");
        Estados.Add(6, "Error Operación");

        return Estados;
    }

    #endregion Estado

    #region SeleccionarTipoCertificadoCommand

    private IMvxAsyncCommand<KeyValuePair<int, string>>? _seleccionarTipoCertificadoCommand;

    public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarTipoCertificadoCommand
    {
        get
        {
            // The command is created lazily once and cached in the backing field. Its CanExecute
            // always returns true.
            return _seleccionarTipoCertificadoCommand ?? (_seleccionarTipoCertificadoCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(
            async (tipocertificado) =>
            {
                await ExecuteSeleccionarTipoCertificadoCommand(tipocertificado);
            }
            , (tipocertificado) =>
            {
                return CanExecuteSeleccionarTipoCertificadoCommand();
            }));
        }
    }

    /// <summary>
    /// Takes a nullable pair so that Initialize can pass the saved, possibly null, selection. A
    /// null value or the same key as the current pick does nothing, so this handler never clears
    /// the selection. Only assigning the property directly does that.
    /// </summary>
    private async Task ExecuteSeleccionarTipoCertificadoCommand(KeyValuePair<int, string>? tipocertificado)
    {
        try
        {
            if (tipocertificado != null && tipocertificado?.Key != TipoCertificadoSeleccionado?.Key)
            {
                TipoCertificadoSeleccionado = tipocertificado;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarTipoCertificadoCommand()
    {
        return true;
    }

    KeyValuePair<int, string>? _TipoCertificadoSeleccionado;

    /// <summary>
    /// Besides storing the pick, refreshing both commands enables or disables Filtrar and Limpiar
    /// as soon as a type is chosen or cleared.
    /// </summary>
    public KeyValuePair<int, string>? TipoCertificadoSeleccionado
    {
        get { return _TipoCertificadoSeleccionado; }
        set
        {
            SetProperty(ref _TipoCertificadoSeleccionado, value);
            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    IDictionary<int, string>? _TiposCertificados;

    public IDictionary<int, string>? TiposCertificados
    {
        get => _TiposCertificados;
        set => SetProperty(ref _TiposCertificados, value);
    }
    #endregion

    #region SeleccionarEstadoCommand

    private IMvxAsyncCommand<KeyValuePair<int, string>>? _SeleccionarEstadoCommand;

    public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarEstadoCommand
    {
        get
        {
            return _SeleccionarEstadoCommand ?? (_SeleccionarEstadoCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(
            async (estado) =>
            {
                await ExecuteSeleccionarEstadoCommand(estado);
            }
            , (estado) =>
            {
                return CanExecuteSeleccionarEstadoCommand();
            }));
        }
    }

    /// <summary>
    /// Mirrors the certificate type handler. A null value or the same key leaves EstadoSeleccionado
    /// untouched, so it raises no refresh.
    /// </summary>
    private async Task ExecuteSeleccionarEstadoCommand(KeyValuePair<int, string>? estado)
    {
        try
        {
            if (estado != null && estado?.Key != EstadoSeleccionado?.Key)
            {
                EstadoSeleccionado = estado;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarEstadoCommand()
    {
        return true;
    }

    KeyValuePair<int, string>? _EstadoSeleccionado;

    /// <summary>
    /// Changes re-evaluate both commands, because a state other than -1 alone is enough to enable
    /// Filtrar and Limpiar.
    /// </summary>
    public KeyValuePair<int, string>? EstadoSeleccionado
    {
        get { return _EstadoSeleccionado; }
        set
        {
            SetProperty(ref _EstadoSeleccionado, value);

            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    IDictionary<int, string> _Estados;

    public IDictionary<int, string> Estados
    {
        get => _Estados;
        set => SetProperty(ref _Estados, value);
    }
    #endregion

    #region MesAnteriorSeleccionado

    bool _mesAnteriorSeleccionado;
    /// <summary>
    /// One of four mutually exclusive date presets. Setting it to true clears the other three and
    /// the custom date. Setting it to false clears nothing else.
    /// </summary>
    public bool MesAnteriorSeleccionado
    {
        get => _mesAnteriorSeleccionado;
        set
        {
            SetProperty(ref _mesAnteriorSeleccionado, value);

            // The other setters are only called with false, which skips their own clearing block,
            // so the cascade stops after one level.
            if (value)
            {
                MesActualSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;

                // Clearing the custom date with null does not reset any flag, because
                // FechaEmision's setter only clears flags for non-null values.
                FechaEmision = null;
                FechaEmisionStr = string.Empty;
            }

            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    #region SeleccionarMesAnteriorCommand

    IMvxCommand? _seleccionarMesAnteriorCommand;
    /// <summary>
    /// A synchronous command with no CanExecute, so the option can always be tapped.
    /// </summary>
    public IMvxCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(() => { ExecuteSeleccionarMesAnteriorCommand(); }));

    private void ExecuteSeleccionarMesAnteriorCommand()
    {
        MesAnteriorSeleccionado = true;
    }
    #endregion SeleccionarMesAnteriorCommand

    #endregion MesAnteriorSeleccionado

    #region MesActualSeleccionado

    bool _MesActualSeleccionado;
    /// <summary>
    /// Same exclusion rule as MesAnteriorSeleccionado: true clears the other presets and the custom
    /// date.
    /// </summary>
    public bool MesActualSeleccionado
    {
        get => _MesActualSeleccionado;
        set
        {
            SetProperty(ref _MesActualSeleccionado, value);

            if (value)
            {
                MesAnteriorSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;

                FechaEmision = null;
                FechaEmisionStr = string.Empty;
            }

            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    #region SeleccionarMesActualCommand

    IMvxCommand? _seleccionarMesActualCommand;
    public IMvxCommand SeleccionarMesActualCommand => _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(() => { ExecuteSeleccionarMesActualCommand(); }));

    private void ExecuteSeleccionarMesActualCommand()
    {
        MesActualSeleccionado = true;
    }
    #endregion SeleccionarMesActualCommand

    #endregion MesActualSeleccionado

    #region Últimos90DiasSeleccionado

    bool _Ultimos90DiasSeleccionado;
    /// <summary>
    /// Same exclusion rule as the other presets. Filtrar maps it to the range from
    /// GetLast90DaysBegin up to now.
    /// </summary>
    public bool Ultimos90DiasSeleccionado
    {
        get => _Ultimos90DiasSeleccionado;
        set
        {
            SetProperty(ref _Ultimos90DiasSeleccionado, value);

            if (value)
            {
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
                AnioActualSeleccionado = false;

                FechaEmision = null;
                FechaEmisionStr = string.Empty;
            }

            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    #region SeleccionarÚltimos90DiasCommand

    IMvxCommand? _seleccionarUltimos90DiasCommand;
    public IMvxCommand SeleccionarUltimos90DiasCommand => _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(() => { ExecuteSeleccionarUltimos90DiasCommand(); }));

    private void ExecuteSeleccionarUltimos90DiasCommand()
    {
        Ultimos90DiasSeleccionado = true;
    }
    #endregion SeleccionarÚltimos90DiasCommand

    #endregion Últimos90DiasSeleccionado

    #region AñoActualSeleccionado

    bool _AnioActualSeleccionado;
    /// <summary>
    /// Same exclusion rule as the other presets. Initialize checks this preset first when restoring
    /// a saved start date.
    /// </summary>
    public bool AnioActualSeleccionado
    {
        get => _AnioActualSeleccionado;
        set
        {
            SetProperty(ref _AnioActualSeleccionado, value);

            if (value)
            {
                MesActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
                Ultimos90DiasSeleccionado = false;

                FechaEmision = null;
                FechaEmisionStr = string.Empty;
            }

            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    #region SeleccionarAñoActualCommand

    IMvxCommand? _seleccionarAnioActualCommand;
    public IMvxCommand SeleccionarAnioActualCommand => _seleccionarAnioActualCommand ?? (_seleccionarAnioActualCommand = new MvxCommand(() => { ExecuteSeleccionarAnioActualCommand(); }));

    private void ExecuteSeleccionarAnioActualCommand()
    {
        AnioActualSeleccionado = true;
    }
    #endregion SeleccionarAñoActualCommand

    #endregion AñoActualSeleccionado

    #region FechaEmision

    DateTime? _FechaEmision;

    /// <summary>
    /// The custom start date. A non-null value turns off all four presets, so a custom date and a
    /// preset never both apply.
    /// </summary>
    public DateTime? FechaEmision
    {
        get => _FechaEmision;
        set
        {
            SetProperty(ref _FechaEmision, value);

            if (value != null)
            {
                MesActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;
            }

            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)LimpiarFiltrosCommand).RaiseCanExecuteChanged();
        }
    }

    string? fechaEmisionStr;
    /// <summary>
    /// Display text for the custom date, formatted as dd/MM/yyyy. Filtrar uses it in the Desde
    /// label, so it must be kept in step with FechaEmision.
    /// </summary>
    public string? FechaEmisionStr
    {
        get { return fechaEmisionStr; }
        set { SetProperty(ref fechaEmisionStr, value); }
    }

    #region SeleccionarFechaCommand

    private IMvxAsyncCommand _seleccionarFechaCommand;

    public IMvxAsyncCommand SeleccionarFechaCommand
    {
        get
        {
            return _seleccionarFechaCommand ?? (_seleccionarFechaCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarFechaCommand();
            }
                , () => { return CanExecuteSeleccionarFechaCommand(); }));
        }
    }

    /// <summary>
    /// Opens a cancellable date picker with localized button texts. Errors go to
    /// HandleTalvotixError with the second argument false.
    /// </summary>
    async Task ExecuteSeleccionarFechaCommand()
    {
        try
        {
            var dialogService = _dialogService;

            var datePickerDialogConfig = new DatePickerDialogConfig()
            {
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true
            };

            // The picker opens on the current custom date if there is one, and on today otherwise.
            datePickerDialogConfig.SelectedDate = FechaEmision != null ? FechaEmision : DateTime.Now;
            // The upper limit of now prevents choosing a future start date.
            datePickerDialogConfig.MaximumDate = DateTime.Now;

            var fechaSeleccionada = await dialogService.DatePickerAsync(datePickerDialogConfig);

            // A null result, for example when the user cancels, leaves both the date and its text
            // unchanged.
            if (fechaSeleccionada != null)
            {
                FechaEmision = fechaSeleccionada;
                FechaEmisionStr = fechaSeleccionada?.ToString("dd/MM/yyyy");
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    bool CanExecuteSeleccionarFechaCommand()
    {
        return true;
    }

    #endregion FechaEmision

    #endregion

    #region FiltrosAplicados

    /// <summary>
    /// This property is only reset by Limpiar. The applied-filter list that is returned is built on
    /// the result object in ExecuteFiltrarCommand.
    /// </summary>
    ObservableCollection<KeyValueString>? _filtrosAplicados;
    public ObservableCollection<KeyValueString>? FiltrosAplicados
    {
        get => _filtrosAplicados;
        set => SetProperty(ref _filtrosAplicados, value);
    }

    #endregion FiltrosAplicados

    #region FiltrarCommand

    private IMvxAsyncCommand _filtrarCommand;

    public IMvxAsyncCommand FiltrarCommand
    {
        get
        {
            return _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteFiltrarCommand();
            }
                , () => { return CanExecuteFiltrarCommand(); }));
        }
    }

    /// <summary>
    /// Builds a new result object, records one label entry per active filter, closes the screen
    /// with that object and then sends the filter analytics event.
    /// </summary>
    async Task ExecuteFiltrarCommand()
    {
        try
        {
            // A fresh object is built each time, so the filters received in InputParameter are
            // never modified.
            var Filtros = new CertificadoCuentaFiltroItemViewModel();

            Filtros.FiltrosAplicados = new ObservableCollection<KeyValueString>();

            //Si el TipoCertificado Seleccionado no es null y es distinto al defaultItem
            if (TipoCertificadoSeleccionado != null)
            {
                // The -1 Android hint is skipped, so it adds no label and no type to the result.
                if (TipoCertificadoSeleccionado.Value.Key != -1)
                {
                    Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "TipoCertificado", Value = TipoCertificadoSeleccionado.Value.Value });

                    Filtros.TipoCertificadoSeleccionado = TipoCertificadoSeleccionado;
                }
            }

            // Each date block writes both FechaEmision and FechaHasta. Because the setters keep
            // the date sources exclusive, normally only one block runs. If several did, the later
            // block would overwrite the range.
            if (MesActualSeleccionado)
            {
                Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "Fecha", Value = "Mes Actual" });

                Filtros.FechaEmision = DateTime.Now.GetActualMonthBegin();
                Filtros.FechaHasta = DateTime.Now;
            }

            if (MesAnteriorSeleccionado)
            {
                Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "Fecha", Value = "Mes Anterior" });

                Filtros.FechaEmision = DateTime.Now.GetLastMonthBegin();
                Filtros.FechaHasta = DateTime.Now.GetLastMonthEnd();
            }

            if (Ultimos90DiasSeleccionado)
            {
                Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "Fecha", Value = "Últimos 90 días" });

                Filtros.FechaEmision = DateTime.Now.GetLast90DaysBegin();
                Filtros.FechaHasta = DateTime.Now;
            }

            if (AnioActualSeleccionado)
            {
                Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "Fecha", Value = "Año actual" });

                Filtros.FechaEmision = DateTime.Now.GetActualYearBegin();
                Filtros.FechaHasta = DateTime.Now;
            }

            // A custom date gives a range from that date up to now. For example, a date of
            // 05/03/2024 produces the label "Desde 05/03/2024".
            if (FechaEmision != null)
            {
                Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "Fecha", Value = $"Desde {FechaEmisionStr}" });

                Filtros.FechaEmision = FechaEmision;
                Filtros.FechaHasta = DateTime.Now;
            }

            if (EstadoSeleccionado != null && EstadoSeleccionado.Value.Key != -1)
            {
                Filtros.FiltrosAplicados.Add(new KeyValueString() { Key = "Estado", Value = EstadoSeleccionado.Value.Value });

                Filtros.EstadoSeleccionado = EstadoSeleccionado;
            }

            // The result goes back through the navigation service to the screen that opened this
            // one.
            await _navigationService.Close(this, Filtros);

            // The analytics interaction is recorded only after the close call completes without
            // throwing.
            RegistrarEventoFiltroFlat();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Filtrar is enabled only when at least one real filter is set. A -1 hint selection does not
    /// count.
    /// </summary>
    bool CanExecuteFiltrarCommand()
    {
        return ((TipoCertificadoSeleccionado != null && TipoCertificadoSeleccionado.Value.Key != -1) ||
            FechaEmision != null ||
            MesActualSeleccionado ||
            MesAnteriorSeleccionado ||
            Ultimos90DiasSeleccionado ||
            AnioActualSeleccionado ||
            (EstadoSeleccionado != null && EstadoSeleccionado.Value.Key != -1));
    }

    #endregion FiltrarCommand

    #region LimpiarFiltrosCommand

    private IMvxAsyncCommand _limpiarFiltrosCommand;

    public IMvxAsyncCommand LimpiarFiltrosCommand
    {
        get
        {
            return _limpiarFiltrosCommand ?? (_limpiarFiltrosCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteLimpiarFiltrosCommand();
            }
                , () => { return CanExecuteLimpiarFiltrosCommand(); }));
        }
    }

    /// <summary>
    /// Resets every filter. It also drops certificadosResultOrigen, so a later cancel or back
    /// returns null instead of the filters originally received.
    /// </summary>
    async Task ExecuteLimpiarFiltrosCommand()
    {
        try
        {
            if (App.IsAndroid())
            {
                // On Android the pickers are set to the first dictionary entry rather than to
                // null, and that entry is the -1 hint added by the list builders. The handlers
                // ignore it if it is already selected.
                await SeleccionarTipoCertificadoCommand.ExecuteAsync(TiposCertificados.FirstOrDefault());
                await SeleccionarEstadoCommand.ExecuteAsync(Estados.FirstOrDefault());
            }
            else
            {
                // On other platforms there is no hint entry, so the selections are cleared by
                // assigning null directly, which bypasses the handlers' null guard.
                TipoCertificadoSeleccionado = null;
                EstadoSeleccionado = null;
            }
            // Each of these setters refreshes the command states as well, so Limpiar disables
            // itself once everything is empty.
            FiltrosAplicados = null;
            MesActualSeleccionado = false;
            MesAnteriorSeleccionado = false;
            Ultimos90DiasSeleccionado = false;
            AnioActualSeleccionado = false;
            FechaEmision = null;
            FechaEmisionStr = string.Empty;
            certificadosResultOrigen = null;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    bool CanExecuteLimpiarFiltrosCommand()
    {
        return ((TipoCertificadoSeleccionado != null && TipoCertificadoSeleccionado.Value.Key != -1) 
            || FechaEmision != null
            || MesActualSeleccionado
            || MesAnteriorSeleccionado
            || Ultimos90DiasSeleccionado
            || AnioActualSeleccionado
            || (EstadoSeleccionado != null && EstadoSeleccionado.Value.Key != -1));
    }

    #endregion LimpiarFiltrosCommand

    #region Overrides

    /// <summary>
    /// The filter object received in InputParameter, returned unchanged on cancel or back unless
    /// Limpiar has set it to null.
    /// </summary>
    CertificadoCuentaFiltroItemViewModel? certificadosResultOrigen;

    /// <summary>
    /// Cancelling returns the original filters, so the caller keeps the filters it had before.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return await _navigationService.Close(this, certificadosResultOrigen);
    }

    /// <summary>
    /// Back navigation has the same effect as cancel and returns certificadosResultOrigen.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this, certificadosResultOrigen);
    }

    #endregion

    #region Metricas

    /// <summary>
    /// This screen supplies no data layer here. Its state event is sent from Initialize through
    /// RegistrarConsultaCertificadosFiltroFlat.
    /// </summary>
    public override Dictionary<string, string>? GenerarDataLayer()
    {
        return null;
    }
    /// <summary>
    /// Records the filter screen view. ProcessOrigin and TransactionId are read null-safely from
    /// InputParameter.Flat.
    /// </summary>
    private void RegistrarConsultaCertificadosFiltroFlat()
    {
        TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "certificados", "consulta certificado titularidad", "filtro", "")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build()
        );
    }

    /// <summary>
    /// Records the tap on Filtrar as a clickElement interaction carrying the transaction ID from
    /// InputParameter.Flat.
    /// </summary>
    private void RegistrarEventoFiltroFlat()
    {
        TrackInteraction("clickElement", new DataLayerBuilder()
                .WithSubsections("cuentas", "certificados", "consulta certificado titularidad", "filtro", "filtrar", "")
                .WithProductName("certificado titularidad")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEventAction("filtrar")
                .WithEventCategory("herramientas")
                .WithEventDetail("aplicar filtros")
                .WithEvent("event33")
            .Build()
        );
    }

    #endregion
}
