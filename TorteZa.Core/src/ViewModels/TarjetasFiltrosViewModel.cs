/*
 * Shows a filter screen for card transactions and sends the chosen filters back to the screen that
 * opened it. On start it reads the incoming filter object, switches on the matching controls by
 * each applied-filter key, and records an analytics view. The quick-period options (previous
 * month, current month, last 90 days, current year) exclude one another and the custom dates.
 * Filtering checks the amounts, builds a new filter object with one key/label entry per active
 * criterion, and closes with it. Clearing, closing, cancelling and going back all close with the
 * object held in FiltrosLlegada.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The first type argument is the navigation input, which carries the card type, the card alias
    /// and the filters already in use. The second is the result type, a
    /// TarjetasFiltrosItemViewModel passed back on every close.
    /// </summary>
    public class TarjetasFiltrosViewModel : BaseReturnableWizardViewModel<TarjetasFiltrosViewModelArgs, TarjetasFiltrosItemViewModel>
    {
        /// <summary>
        /// Holds the filter set that will be returned. It starts as the incoming filter or a new
        /// empty one, is replaced by an empty one on clear, and is rebuilt on filter. Cancel and
        /// back close with whatever it holds at that moment.
        /// </summary>
        private TarjetasFiltrosItemViewModel FiltrosLlegada;
        #region Constructor
        public TarjetasFiltrosViewModel()
        {
        }
        #endregion

        /// <summary>
        /// Reported to the wizard base as not being a non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        #region Public Methods
        /// <summary>
        /// Any exception thrown during setup, including one from the base initialization, is passed
        /// to HandleTalvotixError instead of propagating.
        /// </summary>
        public async override Task Initialize()
        {
            try
            {
                await base.Initialize();
                Title = GetLocalizedText("Title");

                // Restores the controls before TiposVisible is set. Each setter it calls also
                // refreshes the can-execute state of the filter and clear commands.
                PrecargaFiltros();

                // The Aplazados and Autorizaciones options are only shown for Obret cards.
                // ExecuteFiltrarCommand also ignores those two selections unless this flag is
                // true.
                TiposVisible = InputParameter?.TipoTarjeta == TipoTarjeta.Obret;

                // Records the screen view under the cards / transaction-search subsections, using
                // the card alias as the product name. The remaining subsections and the product
                // code are empty.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections(
                        "tarjetas",
                        "buscar movimiento",
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty)
                    .WithProductName(
                        InputParameter?.TarjetaAlias)
                    .WithProductType("tarjetas")
                    .WithProductCode(string.Empty)
                    .Build());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Rebuilds the screen state from the keys in FiltrosAplicados. These keys are the same
        /// strings that ExecuteFiltrarCommand writes. A null or empty list leaves every control at
        /// its default, and unknown keys are skipped. Date and amount values are copied from the
        /// filter object's own fields, and each flag key simply switches its option on.
        /// </summary>
        private void PrecargaFiltros()
        {
            FiltrosLlegada = InputParameter?.Filtro ?? new TarjetasFiltrosItemViewModel();
            // The null check on FiltrosLlegada never fails, because the previous line falls back
            // to a new instance.
            if (FiltrosLlegada is not null && FiltrosLlegada.FiltrosAplicados is not null && FiltrosLlegada.FiltrosAplicados.Count > 0)
            {
                foreach (var item in FiltrosLlegada.FiltrosAplicados)
                {
                    if (item.Key == "Desde")
                    {
                        FechaDesde = FiltrosLlegada.FechaDesde;
                    }
                    else if (item.Key == "Hasta")
                    {
                        FechaHasta = FiltrosLlegada.FechaHasta;
                    }
                    else if (item.Key == "MesAnterior")
                    {
                        MesAnteriorSeleccionado = true;
                    }
                    else if (item.Key == "MesActual")
                    {
                        MesActualSeleccionado = true;
                    }
                    else if (item.Key == "Ultimos90Dias")
                    {
                        Ultimos90DiasSeleccionado = true;
                    }
                    else if (item.Key == "AnioActual")
                    {
                        AnioActualSeleccionado = true;
                    }
                    else if (item.Key == "ImporteDesdeHasta")
                    {
                        // A combined amount range is stored under a single key, so both bounds are
                        // restored together. Only the text values come back; ImporteDesdeAmount
                        // and ImporteHastaAmount stay unset until ValidarImporte runs again.
                        ImporteDesde = FiltrosLlegada.ImporteDesde;
                        ImporteHasta = FiltrosLlegada.ImporteHasta;
                    }else if (item.Key == "ImporteDesde")
                    {
                        ImporteDesde = FiltrosLlegada.ImporteDesde;
                    }
                    else if (item.Key == "ImporteHasta")
                    {
                        ImporteHasta = FiltrosLlegada.ImporteHasta;
                    }
                    else if (item.Key == "Aplazados")
                    {
                        AplazadosSeleccionado = true;
                    }
                    else if (item.Key == "Autorizaciones")
                    {
                        AutorizacionesPendientesSeleccionado = true;
                    }
                }
            }
        }
        #region Close
        private IMvxCommand _CloseCommand;
        public IMvxCommand CloseCommand
        {
            get
            {
                // The command is created on first access and cached. Every command on this screen
                // follows the same lazy pattern, and the property setters create them on demand
                // when they raise can-execute changes.
                return _CloseCommand ?? (_CloseCommand = new MvxCommand(() => CloseExecute()));
            }
        }

        /// <summary>
        /// This is async void, so an exception could not be observed by the caller. The try/catch
        /// routes any failure to the error handler.
        /// </summary>
        private async void CloseExecute()
        {
            try
            {
                // Closing without filtering returns the current FiltrosLlegada. That is the
                // incoming filter, unless it was cleared first.
                await _navigationService.Close(this, FiltrosLlegada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region MesAnteriorSeleccionado
        private bool _mesAnteriorSeleccionado;
        /// <summary>
        /// This is one of four quick-period flags. Setting any of them to true clears the other
        /// three and both custom dates. Setting false cascades nothing, so the chain stops after
        /// one level. For example, true here sets MesActualSeleccionado to false, and that setter
        /// then only refreshes the commands.
        /// </summary>
        public bool MesAnteriorSeleccionado
        {
            get { return _mesAnteriorSeleccionado; }
            set
            {
                SetProperty<bool>(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                // The filter and clear commands are enabled only while at least one criterion is
                // set, so every change must re-evaluate them.
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesAnteriorCommand;
        public IMvxCommand SeleccionarMesAnteriorCommand
        {
            get
            {
                return _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand()));
            }
        }

        /// <summary>
        /// Selecting an option only ever turns it on. It is turned off by choosing another period,
        /// setting a date, or clearing.
        /// </summary>
        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = true;
         }
        #endregion

        #region MesActualSeleccionado
        private bool _MesActualSeleccionado;
        /// <summary>
        /// Follows the same exclusion rule as MesAnteriorSeleccionado: true clears the other three
        /// periods and both dates.
        /// </summary>
        public bool MesActualSeleccionado
        {
            get { return _MesActualSeleccionado; }
            set
            {
                SetProperty<bool>(ref _MesActualSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesActualCommand;
        public IMvxCommand SeleccionarMesActualCommand
        {
            get
            {
                return _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(() => ExecuteSeleccionarMesActualCommand()));
            }
        }

        private void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = true;
         }
        #endregion

        #region Ultimos90DiasSeleccionado
        private bool _Ultimos90DiasSeleccionado;
        /// <summary>
        /// Follows the same exclusion rule as the other quick periods: true clears them and both
        /// custom dates.
        /// </summary>
        public bool Ultimos90DiasSeleccionado
        {
            get { return _Ultimos90DiasSeleccionado; }
            set
            {
                SetProperty<bool>(ref _Ultimos90DiasSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarUltimos90DiasCommand;
        public IMvxCommand SeleccionarUltimos90DiasCommand
        {
            get
            {
                return _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand()));
            }
        }

        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            Ultimos90DiasSeleccionado = true;
        }
        #endregion

        #region AnioActualSeleccionado
        private bool _AnioActualSeleccionado;
        /// <summary>
        /// Follows the same exclusion rule as the other quick periods: true clears them and both
        /// custom dates.
        /// </summary>
        public bool AnioActualSeleccionado
        {
            get { return _AnioActualSeleccionado; }
            set
            {
                SetProperty<bool>(ref _AnioActualSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarAnioActualCommand;
        public IMvxCommand SeleccionarAnioActualCommand
        {
            get
            {
                return _seleccionarAnioActualCommand ?? (_seleccionarAnioActualCommand = new MvxCommand(() => ExecuteSeleccionarAnioActualCommand()));
            }
        }

        private void ExecuteSeleccionarAnioActualCommand()
        {
            AnioActualSeleccionado = true;
        }
        #endregion

        #region FechaDesde
        private DateTime? _FechaDesde;
        /// <summary>
        /// A custom date and the quick periods exclude one another. Any non-null date clears all
        /// four period flags, while setting null leaves them untouched. The display text is kept in
        /// step with the value on every change.
        /// </summary>
        public DateTime? FechaDesde
        {
            get { return _FechaDesde; }
            set
            {
                SetProperty<DateTime?>(ref _FechaDesde, value);
                // Formats the date as a two-digit day, a two-digit month and a four-digit year.
                // The "/" in a custom format string is replaced by the current culture's date
                // separator. Null clears the text.
                FechaDesdeStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                if (value.HasValue)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        #region FechaDesdeStr
        private string _FechaDesdeStr;
        public string FechaDesdeStr
        {
            get { return _FechaDesdeStr; }
            set
            {
                SetProperty<string>(ref _FechaDesdeStr, value);
            }
        }
        #endregion
        
        #region Comando SeleccionarFechaDesde
        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;

        public IMvxAsyncCommand SeleccionarFechaDesdeCommand
        {
            get
            {
                return _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand()));
            }
        }

        /// <summary>
        /// Opens the date picker for the start date. Its upper limit is the end date, or now if no
        /// end date is set, so the start can never be later than the end.
        /// </summary>
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                var date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = FechaHasta.HasValue ? FechaHasta : DateTime.Now,
                    SelectedDate = FechaDesde,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                // A cancelled picker gives no value, and the current start date is then kept.
                if (date.HasValue)
                {
                    FechaDesde = date;
                }
            }
            catch (Exception)
            {
                // Any failure of the picker clears the start date instead of showing an error.
                FechaDesde = null;
            }


        }
        #endregion
        #endregion
        #region FechaHasta
        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get { return _FechaHasta; }
            set
            {
                SetProperty<DateTime?>(ref _FechaHasta, value);
                FechaHastaStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                if (value.HasValue)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        #region FechaHastaStr
        private string _FechaHastaStr;
        public string FechaHastaStr
        {
            get { return _FechaHastaStr; }
            set
            {
                SetProperty<string>(ref _FechaHastaStr, value);
            }
        }
        #endregion
        
        #region Comando SeleccionarFechaHasta
        private IMvxAsyncCommand _seleccionarFechaHastaCommand;

        public IMvxAsyncCommand SeleccionarFechaHastaCommand
        {
            get
            {
                return _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand()));
            }
        }

        /// <summary>
        /// Opens the date picker for the end date. Its lower limit is the start date (if set) and
        /// its upper limit is now, so the end cannot come before the start or lie in the future.
        /// </summary>
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                var date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig() { 
                    MaximumDate = DateTime.Now, 
                    MinimumDate = FechaDesde, 
                    SelectedDate = FechaHasta,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                if (date.HasValue)
                {
                    FechaHasta = date;
                }
                
            }
            catch (Exception)
            {
                // Any failure of the picker clears the end date instead of showing an error.
                FechaHasta = null;
            }
        }
        #endregion
        #endregion

        #region ImporteDesde
        private string _ImporteDesde;
        /// <summary>
        /// Holds the raw text typed by the user. Each change clears the earlier validation message;
        /// the text is only validated and normalized when filtering.
        /// </summary>
        public string ImporteDesde
        {
            get { return _ImporteDesde; }
            set 
            {
                SetProperty(ref _ImporteDesde, value);
                ImporteDesdeError = string.Empty;
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region ImporteHasta
        private string _ImporteHasta;
        /// <summary>
        /// Holds the raw text for the upper bound. Like ImporteDesde, each change clears its error,
        /// and the value is validated only when filtering.
        /// </summary>
        public string ImporteHasta
        {
            get { return _ImporteHasta; }
            set 
            { 
                SetProperty(ref _ImporteHasta, value);
                ImporteHastaError = string.Empty;
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }

        }
        #endregion

        #region AplazadosSeleccionado
        private bool _AplazadosSeleccionado;
        /// <summary>
        /// Unlike the periods, this flag has no exclusions. It combines freely with any other
        /// criterion.
        /// </summary>
        public bool AplazadosSeleccionado
        {
            get { return _AplazadosSeleccionado; }
            set
            {
                SetProperty<bool>(ref _AplazadosSeleccionado, value);
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _seleccionarAplazadosCommand;
        public IMvxAsyncCommand SeleccionarAplazadosCommand
        {
            get
            {
                return _seleccionarAplazadosCommand ?? (_seleccionarAplazadosCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarAplazadosCommand(), CanExecuteSeleccionarAplazadosCommand));
            }
        }

        /// <summary>
        /// Each execution toggles the flag, so the same control both selects and deselects it.
        /// </summary>
        private async Task ExecuteSeleccionarAplazadosCommand()
        {
            try
            {
                AplazadosSeleccionado = !AplazadosSeleccionado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// This always returns true, so the toggle is never disabled.
        /// </summary>
        private bool CanExecuteSeleccionarAplazadosCommand()
        {
            return true;
        }
        #endregion

        #region AutorizacionesPendientesSeleccionado
        private bool _AutorizacionesPendientesSeleccionado;
        /// <summary>
        /// This is an independent flag with no exclusions, like AplazadosSeleccionado.
        /// </summary>
        public bool AutorizacionesPendientesSeleccionado
        {
            get { return _AutorizacionesPendientesSeleccionado; }
            set
            {
                SetProperty<bool>(ref _AutorizacionesPendientesSeleccionado, value);
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarSeleccionCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _seleccionarAutorizacionesPendientesCommand;
        public IMvxAsyncCommand SeleccionarAutorizacionesPendientesCommand
        {
            get
            {
                return _seleccionarAutorizacionesPendientesCommand ?? (_seleccionarAutorizacionesPendientesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarAutorizacionesPendientesCommand(), CanExecuteSeleccionarAutorizacionesPendientesCommand));
            }
        }

        /// <summary>
        /// Each execution toggles the pending-authorizations flag.
        /// </summary>
        private async Task ExecuteSeleccionarAutorizacionesPendientesCommand()
        {
            try
            {
                AutorizacionesPendientesSeleccionado = !AutorizacionesPendientesSeleccionado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarAutorizacionesPendientesCommand()
        {
            return true;
        }
        #endregion

        #region TiposVisible
        private bool _TiposVisible;
        /// <summary>
        /// Set once in Initialize from the card type. It controls both whether the extra options
        /// are shown and whether they are included in the result.
        /// </summary>
        public bool TiposVisible
        {
            get { return _TiposVisible; }
            set { SetProperty(ref _TiposVisible, value); }
        }
        #endregion

        #region Comando LimpiarSeleccion
        private IMvxAsyncCommand _limpiarSeleccionCommand;
        public IMvxAsyncCommand LimpiarSeleccionCommand
        {
            get
            {
                return _limpiarSeleccionCommand ?? (_limpiarSeleccionCommand = new MvxAsyncCommand(async () => await ExecuteLimpiarSeleccionCommand(), CanExecuteLimpiarSeleccionCommand));
            }
        }

        /// <summary>
        /// Resets every criterion and replaces the return object with an empty one. Closing
        /// afterwards by cancel or back therefore returns no filters instead of the incoming ones.
        /// The command disables itself once all criteria are cleared.
        /// </summary>
        private async Task ExecuteLimpiarSeleccionCommand()
        {
            try
            {
                FiltrosLlegada = new TarjetasFiltrosItemViewModel();
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                ImporteDesde = string.Empty;
                ImporteHasta = string.Empty;
                // The parsed amounts are cleared as well. Otherwise a later range comparison could
                // use stale values.
                ImporteHastaAmount = null;
                ImporteDesdeAmount = null;
                AutorizacionesPendientesSeleccionado = false;
                AplazadosSeleccionado = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Uses the same condition as CanExecuteFiltrarCommand. It is true when at least one period
        /// flag, date, non-blank amount text or type flag is set.
        /// </summary>
        private bool CanExecuteLimpiarSeleccionCommand()
        {
            return (MesAnteriorSeleccionado || MesActualSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado || FechaDesde.HasValue || FechaHasta.HasValue || !string.IsNullOrWhiteSpace(ImporteHasta) || !string.IsNullOrWhiteSpace(ImporteDesde) || AutorizacionesPendientesSeleccionado || AplazadosSeleccionado);
        }
        #endregion

        #region    Comando seleccionar

        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand
        {
            get
            {
                return _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), CanExecuteFiltrarCommand));
            }
        }

        /// <summary>
        /// Builds a new filter object from the current controls and closes with it. Each active
        /// criterion adds its value field plus a key/label entry, and the keys are the ones
        /// PrecargaFiltros reads back. Dates are added before periods, then amounts, then the type
        /// flags, and the list keeps that order.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                // The previous object is kept so it can be restored if the amount range is
                // rejected. In that case the screen stays open and nothing is returned.
                var filtrosPrevios = FiltrosLlegada;
                FiltrosLlegada = new TarjetasFiltrosItemViewModel();
                // The list is created before any Add call, because a new
                // TarjetasFiltrosItemViewModel is not relied on to have one.
                FiltrosLlegada.FiltrosAplicados = new ObservableCollection<KeyValueString>();
                if (FechaDesde.HasValue)
                {
                    FiltrosLlegada.FechaDesde = FechaDesde;
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key= "Desde" , Value= "Desde: " + FechaDesdeStr});
                }
                if (FechaHasta.HasValue)
                {
                    FiltrosLlegada.FechaHasta = FechaHasta;
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "Hasta", Value = "Hasta: " + FechaHastaStr });
                }
                if (MesActualSeleccionado)
                {
                    FiltrosLlegada.MesActualSeleccionado = MesActualSeleccionado;
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "MesActual", Value = "Mes Actual" });
                }
                if (MesAnteriorSeleccionado)
                {
                    FiltrosLlegada.MesAnteriorSeleccionado = MesAnteriorSeleccionado;
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "MesAnterior", Value = "Mes Anterior" });
                }
                if (Ultimos90DiasSeleccionado)
                {
                    FiltrosLlegada.Ultimos90DiasSeleccionado = Ultimos90DiasSeleccionado;
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "Ultimos90Dias", Value = "Últimos 90 días" });
                }
                if (AnioActualSeleccionado)
                {
                    FiltrosLlegada.AnioActualSeleccionado = AnioActualSeleccionado;
                    FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "AnioActual", Value = "Año actual" });
                }
                // With both amounts present, the range is stored as one "ImporteDesdeHasta" entry.
                // If either amount fails validation, no amount entry is added, but the remaining
                // filters are still applied and the screen closes.
                if (!string.IsNullOrWhiteSpace(ImporteDesde) && !string.IsNullOrWhiteSpace(ImporteHasta))
                {
                    bool Desde = ValidarImporte(ImporteDesde, true);
                    // The upper bound is validated only if the lower bound passed. When the lower
                    // bound fails, only its error message is set.
                    bool Hasta = Desde && ValidarImporte(ImporteHasta,false);
                    if (Desde && Hasta)
                    {
                        // Example: a lower bound of 50 and an upper bound of 20 sets the error
                        // "Debe ser mayor o igual a" followed by 50 formatted with N2 and "€". It
                        // then restores the previous object and returns without closing. Equal
                        // bounds are accepted.
                        if(!String.IsNullOrEmpty(ImporteDesde) && ImporteDesdeAmount.AmountValue > ImporteHastaAmount.AmountValue)
                        {
                            ImporteHastaError = "Debe ser mayor o igual a " + ImporteDesdeAmount.AmountValue.ToString("N2") + " €";
                            FiltrosLlegada = filtrosPrevios;

                            return;
                        }

                        // Both fields are rewritten to their parsed values with two decimals in
                        // the current culture. For example, "12,5" becomes 12.5 formatted as F2,
                        // and that text goes into the filter and the label.
                        ImporteDesde = ImporteDesdeAmount.AmountValue.ToString("F2");
                        FiltrosLlegada.ImporteDesde = ImporteDesde;
                        ImporteHasta = ImporteHastaAmount.AmountValue.ToString("F2");
                        FiltrosLlegada.ImporteHasta = ImporteHasta;
                        FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "ImporteDesdeHasta", Value = ImporteDesde + " € - " + ImporteHasta + " €" });

                    }
                }
                else if (!string.IsNullOrWhiteSpace(ImporteDesde) )
                {
                    // Only a lower bound was given. It is validated and normalized the same way,
                    // and the label is prefixed with "Desde:". An invalid value shows its error
                    // and is left out of the result.
                    if(ValidarImporte(ImporteDesde, true))
                    {
                        ImporteDesde = ImporteDesdeAmount.AmountValue.ToString("F2");
                        FiltrosLlegada.ImporteDesde = ImporteDesde;
                        FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "ImporteDesde", Value = "Desde: " + ImporteDesde + " €"});

                    }
                }
                else if (!string.IsNullOrWhiteSpace(ImporteHasta))
                {
                    // Only an upper bound was given. It gets the same treatment, and the label is
                    // prefixed with "Hasta:".
                    if (ValidarImporte(ImporteHasta,false))
                    {
                        ImporteHasta = ImporteHastaAmount.AmountValue.ToString("F2");
                        FiltrosLlegada.ImporteHasta = ImporteHasta;
                        FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "ImporteHasta", Value = "Hasta: " + ImporteHasta + " €" });

                    }
                }
                // The type flags are dropped from the result when the options are hidden, even if
                // they were restored as selected from the incoming filter.
                if (TiposVisible)
                {
                    if (AplazadosSeleccionado)
                    {
                        FiltrosLlegada.AplazadosSeleccionado = AplazadosSeleccionado;
                        FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "Aplazados", Value = "Aplazados" });
                    }
                    if (AutorizacionesPendientesSeleccionado)
                    {
                        FiltrosLlegada.AutorizacionesPendientesSeleccionado = AutorizacionesPendientesSeleccionado;
                        FiltrosLlegada.FiltrosAplicados.Add(new KeyValueString() { Key = "Autorizaciones", Value = "Autorizaciones pendientes" });
                    }
                }
                // Closing passes the rebuilt object to the caller as the screen's result.
                await _navigationService.Close(this, FiltrosLlegada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Enabled when at least one criterion is set. Amount texts count as soon as they are
        /// non-blank, even before they are validated.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            return (MesAnteriorSeleccionado || MesActualSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado || FechaDesde.HasValue || FechaHasta.HasValue || !string.IsNullOrWhiteSpace(ImporteHasta) || !string.IsNullOrWhiteSpace(ImporteDesde) || AutorizacionesPendientesSeleccionado || AplazadosSeleccionado);
        }
        /// <summary>
        /// Parses one amount in Spanish format. On success it stores an AmountViewModel in euros,
        /// both on this view model and on the current FiltrosLlegada, and clears the field's error.
        /// It returns false, setting "Importe no válido" and nulling the amount, when the text is
        /// empty, does not match the pattern, does not parse, or is not greater than zero.
        /// </summary>
        private bool ValidarImporte(string importe, bool EsImporteDesde)
        {
            if (string.IsNullOrEmpty(importe))
            {
                return false;
            }

            // After this step, "12.5" and "12,5" are treated alike.
            string impWithComa = importe.Replace(".", ",");//aseguramos el separador decimal es la coma
            var Format = new CultureInfo("es-ES");
            var decimalSeparator = Format.NumberFormat.NumberDecimalSeparator;
            var groupSeparator = Format.NumberFormat.NumberGroupSeparator;

            // Accepts digits with an optional decimal part of at most two digits, optional
            // grouping and optional surrounding parentheses. For example, "12,345" fails because
            // it has three decimal digits.
            var rgx = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            Match match = rgx.Match(impWithComa);

            // The parse allows only a decimal point, so text that passes the pattern still fails
            // here if it has parentheses or grouping. For example, "(5)" is rejected because both
            // checks must succeed.
            bool isNumeric = Double.TryParse(impWithComa, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out double importeDouble);

            if (match.Success && isNumeric)
            {
                // Zero is rejected. For example, "0" and "0,00" match and parse, but they give the
                // "Importe no válido" error.
                if (importeDouble <= 0)
                {
                    if(EsImporteDesde)
                    {
                        ImporteDesdeError = "Importe no válido";
                        ImporteDesdeAmount = null;
                    }
                    else 
                    {
                        ImporteHastaError = "Importe no válido";
                        ImporteHastaAmount = null;
                    }
                }
                else
                {
                    if (EsImporteDesde)
                    {
                        ImporteDesdeError = string.Empty;
                        // The amount is also written to FiltrosLlegada. During
                        // ExecuteFiltrarCommand, that is the newly built object.
                        ImporteDesdeAmount = new AmountViewModel(Convert.ToDouble(importeDouble),"€");
                        FiltrosLlegada.ImporteDesdeAmount = ImporteDesdeAmount;

                    }
                    else
                    {
                        ImporteHastaError = string.Empty;
                        ImporteHastaAmount = new AmountViewModel(Convert.ToDouble(importeDouble), "€");
                        FiltrosLlegada.ImporteHastaAmount = ImporteHastaAmount;

                    }

                    return true;
                }
            }
            else
            {
                if (EsImporteDesde)
                {
                    ImporteDesdeError = "Importe no válido";
                    ImporteDesdeAmount = null;
                }
                else
                {
                    ImporteHastaError = "Importe no válido";
                    ImporteHastaAmount = null;
                }
            }
            // This is reached for every failure: empty text, no match, a failed parse or a value
            // of zero or less.
            return false;
        }

        #endregion

        #region ImporteDesdeError
        private string _ImporteDesdeError;
        /// <summary>
        /// This message is set by ValidarImporte and by the range check, and cleared whenever
        /// ImporteDesde changes.
        /// </summary>
        public string ImporteDesdeError
        {
            get { return _ImporteDesdeError; }
            set { SetProperty<string>(ref _ImporteDesdeError, value); }
        }
        #endregion

        #region ImporteHastaError
        private string _ImporteHastaError;
        /// <summary>
        /// This holds both the "Importe no válido" message and the range message from
        /// ExecuteFiltrarCommand. It is cleared whenever ImporteHasta changes.
        /// </summary>
        public string ImporteHastaError
        {
            get { return _ImporteHastaError; }
            set { SetProperty<string>(ref _ImporteHastaError, value); }
        }
        #endregion

        #region ImporteDesdeAmount
        private AmountViewModel _ImporteDesdeAmount;
        /// <summary>
        /// Set only by a successful ValidarImporte call and cleared on failure or on clear. The
        /// range comparison and the F2 normalization read it.
        /// </summary>
        public AmountViewModel ImporteDesdeAmount
        {
            get { return _ImporteDesdeAmount; }
            set { SetProperty(ref _ImporteDesdeAmount, value); }
        }
        #endregion


        #region ImporteHastaAmount
        private AmountViewModel _ImporteHastaAmount;
        /// <summary>
        /// Set only by a successful ValidarImporte call and cleared on failure or on clear. It is
        /// the right-hand side of the range comparison.
        /// </summary>
        public AmountViewModel ImporteHastaAmount
        {
            get { return _ImporteHastaAmount; }
            set { SetProperty(ref _ImporteHastaAmount, value); }
        }
        #endregion
        
        /// <summary>
        /// Tells the base to use a close cross for cancelling and to hide the bottom toolbar on
        /// this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar => true;

        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Cancelling returns the current FiltrosLlegada, like the close command. Its result is
        /// whatever the navigation service's Close returns.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close(this, FiltrosLlegada);
        }

        /// <summary>
        /// Back navigation closes with the same object as cancel, so the caller always receives a
        /// filter result.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, FiltrosLlegada);
        }
        #endregion

        /// <summary>
        /// Returns no data layer for this screen. Analytics for it are sent by TrackState in
        /// Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
