/*
 * Drives a filter screen for the transfers query. It loads the filter currently applied from the
 * transfers manager and shows it as either one of three preset periods (the Ultimos90Dias,
 * MesAnterior and AñoActual flags) or custom dates, plus amount bounds, a concept text and three
 * type checkboxes. On Filtrar it rebuilds a filter from those properties and compares it with a
 * snapshot taken at load time. Only a differing filter is saved through the manager, and the
 * screen then closes with true; otherwise it closes with false. Property setters keep the preset
 * flags exclusive of each other and of custom dates, and they refresh the can-execute state of the
 * Limpiar and Filtrar commands.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Closing through FiltrarCommand returns a BoolViewModelResult: true when a changed filter was
    /// saved, false when nothing changed. CloseCommand closes without supplying a result.
    /// </summary>
    [MvxViewModelResult(typeof(BoolViewModelResult))]
    [Talvotix(IsSecure = false)]
    public class ConsultaTransferenciasFiltrosViewModel: BaseViewModel<ConsultaTransferenciasFiltrosViewModelArgs, BoolViewModelResult>
    {
        /// <summary>
        /// Resolved once from the MvvmCross IoC container in the constructor. It provides the
        /// filter shown at load time and receives the filter saved by ExecuteFiltrarCommand.
        /// </summary>
        private readonly ITransferenciasManager _transferenciasManager;
        /// <summary>
        /// Snapshot of the applied filter as it stood when the screen loaded, with null type flags
        /// turned into true. RequiereRefrescoMovimientos compares against it, so PrecargaFiltros
        /// must fill it before FiltrarCommand runs.
        /// </summary>
        private FiltroConsultaTransferencias filtrosIniciales;

        public ConsultaTransferenciasFiltrosViewModel()
        {
            _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
        }

        public override void Prepare(ConsultaTransferenciasFiltrosViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays true across the 500 ms delay and the preload, and the finally block
                // resets it even when loading throws.
                IsBusy = true;
                await Task.Delay(500);
                Title = GetLocalizedText("Title");
                // OcultarTraspaso is copied only when the argument is true; a false argument
                // leaves the property at its default, which is also false.
                if (InputParameter.OcultarTraspaso)
                {
                    OcultarTraspaso = InputParameter.OcultarTraspaso;
                }
                // Runs after the title is set; any exception it throws goes to HandleTalvotixError
                // instead of escaping Initialize.
                PrecargaFiltros();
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

        private void PrecargaFiltros()
        {
            // Can be null when no filter has been applied, which is why every read below is
            // null-guarded.
            FiltroConsultaTransferencias filtroActuales = _transferenciasManager.GetFiltrosAplicados();

            // The snapshot keeps the stored dates as explicit values, even when the screen later
            // shows them as a preset. The three type flags default to true, the same as their
            // backing fields, so an untouched screen compares equal.
            filtrosIniciales = new FiltroConsultaTransferencias()
            {
                FechaDesde = filtroActuales?.FechaDesde,
                FechaHasta = filtroActuales?.FechaHasta,
                ImporteDesde = filtroActuales?.ImporteDesde,
                ImporteHasta = filtroActuales?.ImporteHasta,
                TraspasosSeleccionado = filtroActuales?.TraspasosSeleccionado ?? true,
                TransferenciasSeleccionado = filtroActuales?.TransferenciasSeleccionado ?? true,
                TransferenciasInmediatasSeleccionado = filtroActuales?.TransferenciasInmediatasSeleccionado ?? true,
                ConceptoTransferencia = filtroActuales?.ConceptoTransferencia
            };

            // With no stored filter the properties keep their field defaults: no dates, no preset,
            // empty amounts and all three type flags true.
            if(filtroActuales is not null)
            {
                // When both dates are present, the pair is matched against preset ranges computed
                // from today, in the order AñoActual, Ultimos90Dias, MesAnterior. If two presets
                // give the same range, the first one wins; a pair that matches none is shown as
                // custom dates.
                if (filtroActuales.FechaDesde.HasValue  && filtroActuales.FechaHasta.HasValue)
                {  
                    // The end date is compared with Equals, which compares the full DateTime
                    // including time, while the other branches use SameDayMonthYear.
                    // CrearFiltroFechas stores DateTime.Today for this preset, so a filter saved
                    // from it matches here.
                    if (filtroActuales.FechaDesde.Value.SameDayMonthYear(DateTime.Today.GetActualYearBegin())
                        && filtroActuales.FechaHasta.Value.Equals(DateTime.Today))
                    {
                        AñoActualSeleccionado = true;
                    }
                    else if (filtroActuales.FechaDesde.Value.SameDayMonthYear(DateTime.Today.GetLast90DaysBegin())
                        && filtroActuales.FechaHasta.Value.SameDayMonthYear(DateTime.Today))
                    {
                        Ultimos90DiasSeleccionado = true;
                    }
                    else if (filtroActuales.FechaDesde.Value.SameDayMonthYear(DateTime.Today.GetLastMonthBegin())
                        && filtroActuales.FechaHasta.Value.SameDayMonthYear(DateTime.Today.GetLastMonthEnd()))
                    {
                        MesAnteriorSeleccionado = true;
                    }
                    else 
                    {
                        // Assigning non-null dates runs the setters, which clear all preset flags
                        // and refresh both commands' can-execute state.
                        FechaDesde = filtroActuales.FechaDesde;
                        FechaHasta = filtroActuales.FechaHasta;
                    }
                }
                else if (filtroActuales.FechaDesde.HasValue || filtroActuales.FechaHasta.HasValue)
                {
                    if (filtroActuales.FechaDesde.HasValue)
                    {
                        FechaDesde = filtroActuales.FechaDesde;
                    }
                    
                    if (filtroActuales.FechaHasta.HasValue)
                    {
                        FechaHasta = filtroActuales.FechaHasta;
                    }
                }
                
                // Null or empty stored strings are skipped, so the amounts keep their empty-string
                // defaults and ConceptoTransferencia stays unset (null).
                if (!string.IsNullOrEmpty(filtroActuales.ImporteDesde))
                {
                    ImporteDesde = filtroActuales.ImporteDesde;
                }

                if (!string.IsNullOrEmpty(filtroActuales.ImporteHasta))
                {
                    ImporteHasta = filtroActuales.ImporteHasta;
                }

                if (!string.IsNullOrEmpty(filtroActuales.ConceptoTransferencia))
                {
                    ConceptoTransferencia = filtroActuales.ConceptoTransferencia;
                }

                // A null stored flag is shown as checked, the same rule the snapshot uses, so
                // these two sides agree when the user changes nothing.
                TraspasosSeleccionado = filtroActuales.TraspasosSeleccionado ?? true;
                TransferenciasSeleccionado = filtroActuales.TransferenciasSeleccionado ?? true;
                TransferenciasInmediatasSeleccionado = filtroActuales.TransferenciasInmediatasSeleccionado ?? true;
            }
        }

        #region Commands

        #region Cuenta seleccionada

        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return _cuentaSeleccionada; }
            set
            {
                SetProperty(ref _cuentaSeleccionada, value);
            }
        }

        private CuentaItemViewModel _cuentaSeleccionada;

        #endregion Cuenta seleccionada

        #region Close command

        public IMvxCommand CloseCommand
        {
            get
            {
                // Created on first get and cached, so every binding shares one command instance.
                // The other commands below follow the same pattern.
                return _CloseCommand ?? (_CloseCommand
                    = new MvxCommand(() => CloseExecute()));
            }
        }

        private IMvxCommand? _CloseCommand;

        /// <summary>
        /// Declared async void because MvxCommand takes a synchronous action. No caller can observe
        /// its exceptions, so the try/catch handles them here.
        /// </summary>
        private async void CloseExecute()
        {
            try
            {
                // Closes without a result object, unlike ExecuteFiltrarCommand.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        #endregion Close command

        #region Últimos 90 días seleccionado

        public bool Ultimos90DiasSeleccionado
        {
            get { return _ultimos90DiasSeleccionado; }

            set
            {
                SetProperty(ref _ultimos90DiasSeleccionado, value);
                // Setting true clears the other two presets. Their setters then run with false and
                // clear nothing further, so at most one preset is true at a time.
                if (value)
                {
                    AñoActualSeleccionado = MesAnteriorSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _ultimos90DiasSeleccionado;

        #endregion Últimos 90 días seleccionado

        #region Seleccionar últimos 90 días

        public IMvxCommand SeleccionarUltimos90DiasCommand
        {
            get
            {
                return _seleccionarUltimos90DiasCommand
                        ?? (_seleccionarUltimos90DiasCommand
                        = new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand()));
            }
        }

        private IMvxCommand? _seleccionarUltimos90DiasCommand;

        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            // Dates are cleared before the flag is set. A null date does not touch the presets,
            // and CrearFiltroFechas ignores custom dates while a preset is on, so this only stops
            // stale custom dates from staying on screen.
            FechaDesde = null;
            FechaHasta = null;
            Ultimos90DiasSeleccionado = true;
        }

        #endregion Seleccionar últimos 90 días

        #region Mes anterior seleccionado

        public bool MesAnteriorSeleccionado
        {
            get { return _mesAnteriorSeleccionado; }

            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    // Same exclusion rule as Ultimos90DiasSeleccionado: turning this preset on
                    // switches the other two off.
                    Ultimos90DiasSeleccionado = AñoActualSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _mesAnteriorSeleccionado;

        #endregion Mes anterior seleccionado

        #region Seleccionar mes anterior

        public IMvxCommand SeleccionarMesAnteriorCommand
        {
            get
            {
                return _seleccionarMesAnteriorCommand
                        ?? (_seleccionarMesAnteriorCommand
                        = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand()));
            }
        }

        private IMvxCommand? _seleccionarMesAnteriorCommand;

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            FechaDesde = null;
            FechaHasta = null;
            MesAnteriorSeleccionado = true;
        }

        #endregion Seleccionar mes anterior

        #region Año actual seleccionado

        public bool AñoActualSeleccionado
        {
            get { return _añoActualSeleccionado; }

            set
            {
                SetProperty(ref _añoActualSeleccionado, value);
                if (value)
                {
                    // Same exclusion rule: choosing the AñoActual preset switches off the other
                    // two presets.
                    Ultimos90DiasSeleccionado = MesAnteriorSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _añoActualSeleccionado;

        #endregion Año actual seleccionado

        #region Seleccionar año actual

        public IMvxCommand SeleccionarAñoActualCommand
        {
            get
            {
                return _seleccionarAñoActualCommand
                        ?? (_seleccionarAñoActualCommand
                        = new MvxCommand(() => ExecuteSeleccionarAñoActualCommand()));
            }
        }

        private IMvxCommand? _seleccionarAñoActualCommand;

        private void ExecuteSeleccionarAñoActualCommand()
        {
            FechaDesde = null;
            FechaHasta = null;
            AñoActualSeleccionado = true;
        }

        #endregion Seleccionar año actual

        #region Fecha desde

        public DateTime? FechaDesde
        {
            get { return _FechaDesde; }

            set
            {
                SetProperty(ref _FechaDesde, value);
                // FechaDesdeStr is computed from FechaDesde, so its change has to be raised by
                // hand after the backing field changes.
                RaisePropertyChanged(nameof(FechaDesdeStr));
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
                FiltrarCommand.RaiseCanExecuteChanged();
                // Any non-null date, whether picked or restored, switches the screen to custom
                // dates by clearing every preset. A null date leaves the presets alone, which is
                // what lets the preset commands clear the dates first.
                if (value.HasValue)
                {
                    Ultimos90DiasSeleccionado = false;
                    AñoActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                }
            }
        }

        private DateTime? _FechaDesde;

        public string? FechaDesdeStr
        {
            get
            {
                return FechaDesde?.ToddMMMyyyySlashFormat();
            }
        }

        #endregion Fecha desde

        #region Seleccionar fecha desde

        public IMvxAsyncCommand SeleccionarFechaDesdeCommand
        {
            get
            {
                return _seleccionarFechaDesdeCommand
                        ?? (_seleccionarFechaDesdeCommand
                        = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand()));
            }
        }

        private IMvxAsyncCommand? _seleccionarFechaDesdeCommand;

        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                // The current end date is passed as MaximumDate so the start cannot be picked
                // after it. When the end date is null, no maximum is passed.
                DateTime? fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = FechaHasta,
                    SelectedDate = FechaDesde,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                // A null result leaves the current start date unchanged.
                if (fecha != null)
                {
                    FechaDesde = fecha;
                }
            }
            catch
            {
                // Any exception from the picker clears the start date instead of propagating.
                FechaDesde = null;
            }
        }

        #endregion Seleccionar fecha desde

        #region Fecha hasta

        public DateTime? FechaHasta
        {
            get { return _FechaHasta; }

            set
            {
                SetProperty(ref _FechaHasta, value);
                RaisePropertyChanged(nameof(FechaHastaStr));
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
                FiltrarCommand.RaiseCanExecuteChanged();
                // Mirrors the FechaDesde setter: a non-null end date clears all three presets.
                if (value.HasValue)
                {
                    Ultimos90DiasSeleccionado = false;
                    AñoActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                }
            }
        }

        private DateTime? _FechaHasta;

        public string? FechaHastaStr
        {
            get
            {
                return FechaHasta?.ToddMMMyyyySlashFormat();
            }
        }

        #endregion Fecha hasta

        #region Seleccionar fecha hasta

        public IMvxAsyncCommand SeleccionarFechaHastaCommand
        {
            get
            {
                return _seleccionarFechaHastaCommand
                        ?? (_seleccionarFechaHastaCommand
                        = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand()));
            }
        }

        private IMvxAsyncCommand? _seleccionarFechaHastaCommand;

        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                // The end picker gets the start date as its minimum and the current moment as its
                // maximum.
                DateTime? fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaDesde,
                    SelectedDate = FechaHasta,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (fecha != null)
                {
                    FechaHasta = fecha;
                }
            }
            catch
            {
                // Same failure rule as the start picker: any exception clears the end date.
                FechaHasta = null;
            }
        }

        #endregion Seleccionar fecha hasta

        #region Importe desde

        /// <summary>
        /// Holds the raw typed string. Validation happens in CanExecuteFiltrarCommand and
        /// CrearFiltroFechas, not in this setter.
        /// </summary>
        public string ImporteDesde
        {
            get => _importeDesde;

            set
            {
                SetProperty(ref _importeDesde, value);
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _importeDesde = string.Empty;

        #endregion Importe desde

        #region Importe hasta

        public string ImporteHasta
        {
            get { return _importeHasta; }

            set
            {
                SetProperty(ref _importeHasta, value);
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _importeHasta = string.Empty;

        #endregion Importe hasta

        #region Traspasos seleccionado

        /// <summary>
        /// The type flags refresh only LimpiarSeleccionCommand, because Filtrar's can-execute
        /// depends only on the amounts.
        /// </summary>
        public bool TraspasosSeleccionado
        {
            get => _traspasosSeleccionado;

            set
            {
                SetProperty(ref _traspasosSeleccionado, value);
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Starts true, matching the rule in PrecargaFiltros that a null stored flag is shown as
        /// checked.
        /// </summary>
        private bool _traspasosSeleccionado = true;

        #endregion Traspasos seleccionado

        #region Transferencias seleccionado

        public bool TransferenciasSeleccionado
        {
            get => _transferenciasSeleccionado;

            set
            {
                SetProperty(ref _transferenciasSeleccionado, value);
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _transferenciasSeleccionado = true;

        #endregion Transferencias seleccionado

        #region Traspasos inmediatos seleccionado

        public bool TransferenciasInmediatasSeleccionado
        {
            get => _transferenciasInmediatasSeleccionado;
            set
            {
                SetProperty(ref _transferenciasInmediatasSeleccionado, value);
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _transferenciasInmediatasSeleccionado = true;

        #endregion Traspasos inmediatos seleccionado

        #region OcultarTraspaso

        /// <summary>
        /// Set from the navigation arguments in Initialize. Nothing in this class reads it; it is
        /// only bound by the view.
        /// </summary>
        public bool OcultarTraspaso
        {
            get => _OcultarTraspaso;
            set
            {
                SetProperty(ref _OcultarTraspaso, value);
            }
        }

        private bool _OcultarTraspaso;
        #endregion OcultarTraspaso

        #region ConceptoTransferencia

        public string ConceptoTransferencia
        {
            get => _ConceptoTransferencia;
            set
            {
                SetProperty(ref _ConceptoTransferencia, value);
            }
        }

        /// <summary>
        /// Starts null, unlike the amount fields. RequiereRefrescoMovimientos compares with !=,
        /// where null and empty differ, so clearing to string.Empty after loading null counts as a
        /// change.
        /// </summary>
        private string _ConceptoTransferencia;
        #endregion ConceptoTransferencia

        #region Limpiar selección

        public IMvxAsyncCommand LimpiarSeleccionCommand
        {
            get
            {
                return _limpiarSeleccionCommand
                        ?? (_limpiarSeleccionCommand
                        = new MvxAsyncCommand(async () => await ExecuteLimpiarSeleccionCommand(), () => CanExecuteLimpiarSeleccionCommand()));
            }
        }

        private IMvxAsyncCommand? _limpiarSeleccionCommand;

        private async Task ExecuteLimpiarSeleccionCommand()
        {
            try
            {
                // Clearing also unchecks all three type flags rather than restoring their true
                // defaults. Each setter refreshes can-execute as it goes, so afterwards this
                // command is disabled.
                Ultimos90DiasSeleccionado = false;
                MesAnteriorSeleccionado = false;
                AñoActualSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                ImporteDesde = string.Empty;
                ImporteHasta = string.Empty;
                TraspasosSeleccionado = false;
                TransferenciasSeleccionado = false;
                TransferenciasInmediatasSeleccionado = false;
                ConceptoTransferencia = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteLimpiarSeleccionCommand()
        {
            // True whenever anything differs from a fully cleared screen, so it is true on a fresh
            // screen with the default checked types. Example: no preset, no dates, empty amounts
            // and concept, and all three types unchecked gives false.
            return Ultimos90DiasSeleccionado || MesAnteriorSeleccionado || AñoActualSeleccionado || FechaDesde != null ||
                FechaHasta != null || !string.IsNullOrEmpty(ImporteDesde) || !string.IsNullOrEmpty(ImporteHasta) || !string.IsNullOrEmpty(ConceptoTransferencia)
                ||
                (TraspasosSeleccionado || TransferenciasSeleccionado || TransferenciasInmediatasSeleccionado);
        }

        #endregion Limpiar selección

        #region Filtrar

        public IMvxAsyncCommand FiltrarCommand
        {
            get
            {
                return _filtrarCommand
                        ?? (_filtrarCommand
                        = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand()));
            }
        }

        private IMvxAsyncCommand? _filtrarCommand;

        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                // Builds the filter from the current properties. It is then saved, and true
                // reported, only if it differs from the load-time snapshot.
                FiltroConsultaTransferencias filtroFinal = CrearFiltroFechas();

                if (RequiereRefrescoMovimientos(filtroFinal))
                {
                    // Saved before closing, so the manager already holds the new filter when the
                    // true result is delivered.
                    _transferenciasManager.GuardarFiltro(filtroFinal);

                    await _navigationService.Close(this, new BoolViewModelResult(true));
                }
                else
                {
                    //doy el mismo resultado... no hacir nada en la interfaz de transferencias
                    await _navigationService.Close(this, new BoolViewModelResult(false));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFiltrarCommand()
        {
            // Empty amounts count as valid, but each non-empty amount must pass ValidarImporte, so
            // one bad amount disables Filtrar. The localization service is resolved again on every
            // evaluation.
            var filtroValido = true;
            //chequeo si los importes son validos:
            ILocalizationService _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            if (!string.IsNullOrEmpty(ImporteDesde))
            {         
                filtroValido = filtroValido
                    && _localizationService.ValidarImporte(ImporteDesde);
            }

            if (!string.IsNullOrEmpty(ImporteHasta))
            {
                filtroValido = filtroValido
                    && _localizationService.ValidarImporte(ImporteHasta);
            }

            return filtroValido;
        }
        /// <summary>
        /// Hago un chequeo fino de los filtrios iniciales que me llegaron y
        /// lo comparo con los filtros nuevos seleccionados y giardados en filtroFinal
        /// para saber si vuelvo a ir contra la BBDD
        /// </summary>
        /// <param name="filtroFinal"></param>
        /// <returns></returns>
        private bool RequiereRefrescoMovimientos(FiltroConsultaTransferencias filtroFinal)
        {
            // Dates are compared in two stages. First, a bound present on only one side is a
            // change. Example: snapshot FechaDesde null and final FechaDesde set returns true
            // here.
            if (
                filtrosIniciales.FechaDesde.HasValue != filtroFinal.FechaDesde.HasValue ||
                filtrosIniciales.FechaHasta.HasValue != filtroFinal.FechaHasta.HasValue)
            {
                return true;
            }

            // With both bounds present, DateTime inequality compares ticks, so the same day with a
            // different time of day also counts as a change.
            if (filtrosIniciales.FechaDesde.HasValue && filtroFinal.FechaDesde.HasValue &&
                filtrosIniciales.FechaDesde.Value != filtroFinal.FechaDesde.Value)
            {
                return true;
            }

            if (filtrosIniciales.FechaHasta.HasValue && filtroFinal.FechaHasta.HasValue
                && filtrosIniciales.FechaHasta.Value != filtroFinal.FechaHasta.Value)
            {
                return true;
            }

            // String != is an ordinal comparison. The final filter holds null for empty or invalid
            // amounts, while the snapshot holds whatever value was stored.
            if (
                filtrosIniciales.ImporteDesde != filtroFinal.ImporteDesde ||
                filtrosIniciales.ImporteHasta != filtroFinal.ImporteHasta ||
                filtrosIniciales.ConceptoTransferencia != filtroFinal.ConceptoTransferencia
                )
            {
                return true;
            }

            // The snapshot's null flags were already turned into true, so only a real toggle by
            // the user differs here.
            if(
                filtrosIniciales.TraspasosSeleccionado != filtroFinal.TraspasosSeleccionado ||
                filtrosIniciales.TransferenciasSeleccionado!= filtroFinal.TransferenciasSeleccionado ||
                filtrosIniciales.TransferenciasInmediatasSeleccionado!= filtroFinal.TransferenciasInmediatasSeleccionado 
                )
            {
                return true;
            }

            // Example: a screen opened with no stored filter and left untouched has null dates,
            // null amounts, null concept and true flags on both sides, so it reaches this line.
            return false;
        }

        /// <summary>
        /// Turns the screen state into a filter. A preset flag wins over custom dates and is
        /// recomputed from DateTime.Today when Filtrar runs. Amounts that are empty or fail
        /// ValidarImporte stay null.
        /// </summary>
        private FiltroConsultaTransferencias CrearFiltroFechas()
        {
            FiltroConsultaTransferencias filtroFechas = new FiltroConsultaTransferencias();

            if (Ultimos90DiasSeleccionado)
            {
                filtroFechas.FechaDesde = DateTime.Today.GetLast90DaysBegin();
                filtroFechas.FechaHasta = DateTime.Today;
            }
            else if (MesAnteriorSeleccionado)
            {
                filtroFechas.FechaDesde = DateTime.Today.GetLastMonthBegin();
                filtroFechas.FechaHasta = DateTime.Today.GetLastMonthEnd();
            }
            else if (AñoActualSeleccionado)
            {
                filtroFechas.FechaDesde = DateTime.Today.GetActualYearBegin();
                filtroFechas.FechaHasta = DateTime.Today;
            }
            else
            {
                // Custom dates are copied only when present; an absent bound stays null in the
                // filter.
                if (FechaDesde.HasValue)
                {
                    filtroFechas.FechaDesde = FechaDesde.Value;
                }

                if (FechaHasta.HasValue)
                {
                    filtroFechas.FechaHasta = FechaHasta.Value;
                }
            }

            ILocalizationService _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            if (!string.IsNullOrEmpty(ImporteDesde) && _localizationService.ValidarImporte(ImporteDesde))
            {
                filtroFechas.ImporteDesde = ImporteDesde;
            }

            if (!string.IsNullOrEmpty(ImporteHasta) && _localizationService.ValidarImporte(ImporteHasta))
            {
                filtroFechas.ImporteHasta = ImporteHasta;
            }

            filtroFechas.TraspasosSeleccionado = TraspasosSeleccionado;
            filtroFechas.TransferenciasSeleccionado = TransferenciasSeleccionado;
            filtroFechas.TransferenciasInmediatasSeleccionado = TransferenciasInmediatasSeleccionado;
            // The concept is copied as is, including null or empty, which matters for the !=
            // comparison in RequiereRefrescoMovimientos.
            filtroFechas.ConceptoTransferencia = ConceptoTransferencia;

            return filtroFechas;
        }

        #endregion Filtrar


        #endregion Commands
    }
}
