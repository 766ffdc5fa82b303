/*
 * Presents a filter screen for deposit-type cash operations and returns the chosen filter to the
 * screen that opened it. Initialize builds the status and account lists, then restores any filter
 * passed in. Status and account lists are single-select. The three date presets (last 90 days,
 * previous month, current year) exclude each other and clear any manual dates. Every change
 * re-evaluates whether the apply and clear commands are enabled. Applying closes the screen with a
 * new filter object, and closing closes it with null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Takes the incoming filter through the args type and returns a
    /// CorreosCashMisOperacionesFiltro as the navigation result. That result is null when the user
    /// closes without applying.
    /// </summary>
    public class CorreosCashMisOperacionesFiltroIngresoViewModel : BaseViewModel<CorreosCashMisOperacionesFiltroIngresoViewModelArgs, CorreosCashMisOperacionesFiltro>
    {

        #region Attributes & Properties
        /// <summary>
        /// Built once in Initialize with one entry per EstadoOrden value except Modelo. Only one
        /// entry is selected at a time.
        /// </summary>
        private IList<SelectableItemViewModel<CorreosCashEstadoLocalizado>> _estados;
        private IMvxCommand<SelectableItemViewModel<CorreosCashEstadoLocalizado>> _seleccionarEstadoCommand;
        /// <summary>
        /// Stays null when the accounts manager returns no accounts, so readers of this field must
        /// allow for null.
        /// </summary>
        private IList<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> _cuentas;
        private IMvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> _seleccionarCuentaCommand;
        private bool _ultimos90DiasSeleccionado;
        private IMvxCommand _seleccionarUltimos90DiasCommand;
        private bool _mesAnteriorSeleccionado;
        private IMvxCommand _seleccionarMesAnteriorCommand;
        private bool _añoActualSeleccionado;
        private IMvxCommand _seleccionarAñoActualCommand;
        private DateTime? _fechaDesde;
        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        private DateTime? _fechaHasta;
        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        private IMvxAsyncCommand _filtrarCommand;
        private IMvxAsyncCommand _borrarFiltrosCommand;
        private IMvxAsyncCommand _cerrarCommand;
        #endregion

        #region Constructor
        public CorreosCashMisOperacionesFiltroIngresoViewModel()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// The busy flag is raised only after base initialization and is always lowered in finally.
        /// Any failure while loading or restoring goes to HandleTalvotixError instead of
        /// propagating.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {

                IsBusy = true;
                Title = GetLocalizedText("Title");

                List<SelectableItemViewModel<CorreosCashEstadoLocalizado>> estados = new List<SelectableItemViewModel<CorreosCashEstadoLocalizado>>();
                // Distinct drops repeated values, because Enum.GetValues yields one entry per name
                // and aliased names share a value.
                foreach (EstadoOrden item in Enum.GetValues(typeof(EstadoOrden)).Cast<EstadoOrden>().Distinct())
                {
                    if (item == EstadoOrden.Modelo) continue;
                    // Every status item gets the same lazily created SeleccionarEstadoCommand
                    // instance, so a tap on any item runs the shared single-select logic.
                    CorreosCashEstadoLocalizado estado = new CorreosCashEstadoLocalizado
                    {
                        Estado = item,
                        Nombre = GetLocalizedText(item.ToString()),
                        SeleccionarEstadoCommand = SeleccionarEstadoCommand
                    };
                    estados.Add(new SelectableItemViewModel<CorreosCashEstadoLocalizado>(estado));
                }
                Estados = estados;

                //Cuentas
                await LoadCuentas();

                // The incoming filter restores dates before presets. A preset that comes back true
                // therefore clears those dates through its setter. In a filter built by this
                // screen, a preset flag is only true when no dates are set.
                CorreosCashMisOperacionesFiltro filtroActual = InputParameter.Filtro;
                if (filtroActual != null)
                {
                    FechaDesde = filtroActual.FechaDesde;
                    FechaHasta = filtroActual.FechaHasta;
                    Ultimos90DiasSeleccionado = filtroActual.Ultimos90DiasSeleccionado;
                    MesAnteriorSeleccionado = filtroActual.MesAnteriorSeleccionado;
                    AñoActualSeleccionado = filtroActual.AñoActualSeleccionado;

                    // The account is matched by IBAN. A saved IBAN that is no longer among the
                    // consultable accounts simply leaves nothing selected.
                    if (!string.IsNullOrEmpty(filtroActual.Cuenta))
                    {
                        SelectableItemViewModel<CorreosCashCuentaListItemViewModel> cuenta =
                            Cuentas.FirstOrDefault(c => c.Item.IBAN == filtroActual.Cuenta);

                        if (cuenta != null)
                        {
                            cuenta.Seleccionado = true;
                        }
                    }

                    // A saved status that is not in Estados leaves nothing selected. This happens
                    // with Modelo, which is filtered out above.
                    if (filtroActual.Estado != null)
                    {
                        SelectableItemViewModel<CorreosCashEstadoLocalizado> estado =
                            Estados.FirstOrDefault(c => c.Item.Estado == filtroActual.Estado);
                        if (estado != null)
                        {
                            estado.Seleccionado = true;
                        }
                    }

                    ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                    ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only accounts flagged EsConsultable are mapped and shown. Each wrapper shares the single
        /// SeleccionarCuentaCommand so selection stays exclusive across the list.
        /// </summary>
        private async Task LoadCuentas()
        {
            ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            IEnumerable<CuentaManagerModel> cuentas = await cuentasManager.GetMisCuentas();
            // An empty or null result leaves Cuentas unset rather than assigning an empty list.
            if (cuentas != null && cuentas.Any())
            {
                List<CuentaItemViewModel> cuentasList = cuentasManager.MappingCuentas(cuentas.Where(c => c.EsConsultable).ToList());
                List<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> cuentasListViewModel = new List<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>>();
                foreach (CuentaItemViewModel cuenta in cuentasList)
                {
                    SelectableItemViewModel<CorreosCashCuentaListItemViewModel> cuentaViewModel = new SelectableItemViewModel<CorreosCashCuentaListItemViewModel>(new CorreosCashCuentaListItemViewModel(cuenta));
                    cuentaViewModel.Item.SeleccionarCuentaCommand = SeleccionarCuentaCommand;
                    cuentasListViewModel.Add(cuentaViewModel);
                }
                Cuentas = cuentasListViewModel;
            }
        }

        public IList<SelectableItemViewModel<CorreosCashEstadoLocalizado>> Estados
        {
            get => _estados;
            set => SetProperty(ref _estados, value);
        }

        public IMvxCommand<SelectableItemViewModel<CorreosCashEstadoLocalizado>> SeleccionarEstadoCommand
        {
            get
            {
                // The command is created on first read and cached. The can-execute check rejects a
                // null item.
                _seleccionarEstadoCommand = _seleccionarEstadoCommand ?? new
                    MvxCommand<SelectableItemViewModel<CorreosCashEstadoLocalizado>>(estado => ExecuteSeleccionarEstadoCommand(estado),
                        estado => CanExecuteSeleccionarEstadoCommand(estado));
                return _seleccionarEstadoCommand;
            }
        }

        /// <summary>
        /// The tapped item's prior state is captured before all items are cleared, so the same item
        /// acts as a toggle. For example, tapping an unselected B while A is selected leaves only B
        /// selected. Tapping B again leaves nothing selected.
        /// </summary>
        private void ExecuteSeleccionarEstadoCommand(SelectableItemViewModel<CorreosCashEstadoLocalizado> estado)
        {
            bool seleccionado = estado.Seleccionado;
            foreach (SelectableItemViewModel<CorreosCashEstadoLocalizado> item in Estados)
            {
                item.Seleccionado = false;
            }
            // Item selection does not pass through a view-model property here, so both commands
            // are told explicitly to requery.
            estado.Seleccionado = !seleccionado;
            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
        }

        private bool CanExecuteSeleccionarEstadoCommand(SelectableItemViewModel<CorreosCashEstadoLocalizado> estado)
        {
            return estado != null;
        }

        public IList<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> Cuentas
        {
            get => _cuentas;
            set => SetProperty(ref _cuentas, value);
        }

        public IMvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> SeleccionarCuentaCommand
        {
            get
            {
                // Unlike the status command, this one has no can-execute check, so a null
                // parameter reaches the execute method.
                _seleccionarCuentaCommand = _seleccionarCuentaCommand ?? new MvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>>(cuenta => ExecuteSeleccionarCuentaCommand(cuenta));
                return _seleccionarCuentaCommand;
            }
        }

        /// <summary>
        /// Uses the same capture, clear-all and invert pattern as status selection, giving at most
        /// one selected account.
        /// </summary>
        private void ExecuteSeleccionarCuentaCommand(SelectableItemViewModel<CorreosCashCuentaListItemViewModel> cuenta)
        {
            bool seleccionado = cuenta.Seleccionado;
            foreach (SelectableItemViewModel<CorreosCashCuentaListItemViewModel> item in Cuentas)
            {
                item.Seleccionado = false;
            }
            cuenta.Seleccionado = !seleccionado;
            ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Setting this to true switches off the other two presets and clears both manual dates.
        /// Setting it to false changes nothing else, so the cascade from the other presets cannot
        /// loop.
        /// </summary>
        public bool Ultimos90DiasSeleccionado
        {
            get => _ultimos90DiasSeleccionado;
            set
            {
                SetProperty(ref _ultimos90DiasSeleccionado, value);
                if (value)
                {
                    // The chained assignment runs both setters with false. Each setter then only
                    // stores the value and requeries the commands.
                    AñoActualSeleccionado = MesAnteriorSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarUltimos90DiasCommand
        {
            get
            {
                _seleccionarUltimos90DiasCommand = _seleccionarUltimos90DiasCommand ?? new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand());
                return _seleccionarUltimos90DiasCommand;
            }
        }

        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            // Toggles the preset, so a second tap deselects it and leaves no date criterion.
            Ultimos90DiasSeleccionado = !Ultimos90DiasSeleccionado;
        }

        /// <summary>
        /// Setting this to true clears the other two presets and both dates. Setting it to false
        /// only stores the value and requeries the commands.
        /// </summary>
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    Ultimos90DiasSeleccionado = AñoActualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarMesAnteriorCommand
        {
            get
            {
                _seleccionarMesAnteriorCommand = _seleccionarMesAnteriorCommand ?? new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand());
                return _seleccionarMesAnteriorCommand;
            }
        }

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = !MesAnteriorSeleccionado;
        }

        /// <summary>
        /// Follows the same exclusive-preset rule as the other two preset properties.
        /// </summary>
        public bool AñoActualSeleccionado
        {
            get => _añoActualSeleccionado;
            set
            {
                SetProperty(ref _añoActualSeleccionado, value);
                if (value)
                {
                    Ultimos90DiasSeleccionado = MesAnteriorSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarAñoActualCommand
        {
            get
            {
                _seleccionarAñoActualCommand = _seleccionarAñoActualCommand ?? new MvxCommand(() => ExecuteSeleccionarAñoActualCommand());
                return _seleccionarAñoActualCommand;
            }
        }

        private void ExecuteSeleccionarAñoActualCommand()
        {
            AñoActualSeleccionado = !AñoActualSeleccionado;
        }

        public DateTime? FechaDesde
        {
            get => _fechaDesde;
            set
            {
                // FechaDesdeStr is derived from this value, so its change must be announced by
                // name for bound labels to refresh.
                SetProperty(ref _fechaDesde, value);
                RaisePropertyChanged("FechaDesdeStr");
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Formats as day/month/four-digit year. It is null when no start date is set.
        /// </summary>
        public string FechaDesdeStr => FechaDesde?.ToString("dd/MM/yyyy");

        public IMvxAsyncCommand SeleccionarFechaDesdeCommand
        {
            get
            {
                _seleccionarFechaDesdeCommand = _seleccionarFechaDesdeCommand ?? new MvxAsyncCommand(() => ExecuteSeleccionarFechaDesdeCommand());
                return _seleccionarFechaDesdeCommand;
            }
        }

        /// <summary>
        /// The start-date picker is capped by the current end date. A cancelled picker yields no
        /// value, and then nothing changes.
        /// </summary>
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                DateTime? fechaDesde = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = FechaHasta,
                });
                if (fechaDesde.HasValue)
                {
                    // A manual date takes precedence over the presets. The date is stored first,
                    // and the presets are then switched off. Clearing the presets with false does
                    // not touch the dates, so the new date survives.
                    FechaDesde = fechaDesde;
                    Ultimos90DiasSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    AñoActualSeleccionado = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        public DateTime? FechaHasta
        {
            get => _fechaHasta;
            set
            {
                SetProperty(ref _fechaHasta, value);
                // Raises the change for the derived FechaHastaStr, the same way as for FechaDesde.
                RaisePropertyChanged("FechaHastaStr");
                ((IMvxCommand)FiltrarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)BorrarFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public string FechaHastaStr => FechaHasta?.ToString("dd/MM/yyyy");

        public IMvxAsyncCommand SeleccionarFechaHastaCommand
        {
            get
            {
                _seleccionarFechaHastaCommand = _seleccionarFechaHastaCommand ?? new MvxAsyncCommand(() => ExecuteSeleccionarFechaHastaCommand());
                return _seleccionarFechaHastaCommand;
            }
        }

        /// <summary>
        /// The end-date picker is capped at the current moment and starts no earlier than the
        /// chosen start date, so a picked range cannot be inverted.
        /// </summary>
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                DateTime? fechaHasta = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaDesde
                });
                if (fechaHasta.HasValue)
                {
                    FechaHasta = fechaHasta;
                    Ultimos90DiasSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    AñoActualSeleccionado = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        public IMvxAsyncCommand FiltrarCommand
        {
            get
            {
                // Enabled according to PuedeAplicarFiltros. It depends on every setter and
                // selection handler calling RaiseCanExecuteChanged, because nothing else triggers
                // a requery.
                _filtrarCommand = _filtrarCommand ?? new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand);
                return _filtrarCommand;
            }
        }

        /// <summary>
        /// The operation type is fixed to deposit-at-branch. The selected account is carried as its
        /// IBAN and the selected status as its enum value. Each is null when nothing is selected or
        /// the list was never loaded.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                CorreosCashMisOperacionesFiltro filtro = new CorreosCashMisOperacionesFiltro
                {
                    TipoOperacion = TipoOrden.DepositarSucursal,
                    FechaDesde = FechaDesde,
                    FechaHasta = FechaHasta,
                    Ultimos90DiasSeleccionado = Ultimos90DiasSeleccionado,
                    MesAnteriorSeleccionado = MesAnteriorSeleccionado,
                    AñoActualSeleccionado = AñoActualSeleccionado,
                    Cuenta = Cuentas?.FirstOrDefault(c => c.Seleccionado)?.Item?.IBAN,
                    Estado = Estados?.FirstOrDefault(c => c.Seleccionado)?.Item?.Estado,
                };

                // The audit registration is not awaited, so closing the screen does not wait for
                // it.
                MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>()
                    .RegistrarEvento(EventoAuditoriaEnum.CorreosCashOperacionesDeIngresoFiltrado)
                    .LogExceptions();

                // Passes the filter as the navigation result back to the screen that opened this
                // one.
                await _navigationService.Close(this, filtro);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Also enabled with no criteria set when the incoming filter was active. An empty filter
        /// can then be applied to remove one that is currently in force.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            return PuedeAplicarFiltros();
        }

        public IMvxAsyncCommand BorrarFiltrosCommand
        {
            get
            {
                _borrarFiltrosCommand = _borrarFiltrosCommand ?? new MvxAsyncCommand(ExecuteBorrarFiltrosCommand, CanExecuteBorrarFiltrosCommand);
                return _borrarFiltrosCommand;
            }
        }

        /// <summary>
        /// Resets the screen's state without closing it. Items are cleared before the properties
        /// because the property setters raise the requery. Their last call then sees every
        /// selection already cleared, which disables this command.
        /// </summary>
        private async Task ExecuteBorrarFiltrosCommand()
        {
            try
            {
                if (Cuentas != null)
                {
                    foreach (SelectableItemViewModel<CorreosCashCuentaListItemViewModel> item in Cuentas)
                    {
                        item.Seleccionado = false;
                    }
                }
                if (Estados != null)
                {
                    foreach (SelectableItemViewModel<CorreosCashEstadoLocalizado> item in Estados)
                    {
                        item.Seleccionado = false;
                    }
                }
                FechaDesde = null;
                FechaHasta = null;
                Ultimos90DiasSeleccionado = false;
                MesAnteriorSeleccionado = false;
                AñoActualSeleccionado = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Enabled only while at least one criterion is set on screen. This ignores whether the
        /// incoming filter was active.
        /// </summary>
        private bool CanExecuteBorrarFiltrosCommand()
        {
            return HayFiltros();
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(ExecuteCerrarCommand);
                return _cerrarCommand;
            }
        }

        /// <summary>
        /// Closes with a null result, which the caller can tell apart from an applied filter, even
        /// an empty one.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close<CorreosCashMisOperacionesFiltro>(this, null);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// For example, with no criteria on screen and an incoming filter whose Activo is true,
        /// this returns true. With no incoming filter it falls back to HayFiltros alone.
        /// </summary>
        private bool PuedeAplicarFiltros()
        {
            bool filtroActivo = InputParameter?.Filtro?.Activo ?? false;
            bool hayFiltros = HayFiltros();

            return hayFiltros || filtroActivo;
        }

        /// <summary>
        /// A criterion counts when any account or status is selected, either date is set, or any
        /// preset flag is true. A list that was never loaded counts as no selection.
        /// </summary>
        private bool HayFiltros()
        {
            bool cuentaFiltro = Cuentas != null && Cuentas.Any(c => c.Seleccionado);
            bool estadoFiltro = Estados != null && Estados.Any(c => c.Seleccionado);
            bool fechaDesde = FechaDesde != null;
            bool fechaHasta = FechaHasta != null;
            bool ultimos90 = Ultimos90DiasSeleccionado;
            bool mesAnterior = MesAnteriorSeleccionado;
            bool añoActyual = AñoActualSeleccionado;

            return cuentaFiltro || estadoFiltro || fechaDesde || fechaHasta || ultimos90 || mesAnterior || añoActyual;
        }

        #endregion

        #region DataLayer

        /// <summary>
        /// Builds the analytics data layer from fixed section and product names. The process origin
        /// comes from the incoming parameters and is null if they or their Flat member are missing.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "correos cash", "mis operaciones", "filtros", "", "")
                .WithProductType("cuentas")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();
        }

        #endregion DataLayer
    }

    /// <summary>
    /// Carries the filter that a screen passes in so the filter screen can restore it.
    /// </summary>
    public class CorreosCashMisOperacionesFiltroRetiradaViewModelArgs : BaseViewModelArgs
    {
        public CorreosCashMisOperacionesFiltro Filtro { get; set; }
    }
}
