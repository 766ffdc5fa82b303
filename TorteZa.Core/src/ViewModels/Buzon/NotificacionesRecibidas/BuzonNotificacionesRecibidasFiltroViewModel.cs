/*
 * Edits a date filter for received notifications and returns it to the page that opened it. The
 * filter is either one of three mutually exclusive presets (last 30 days, previous month, current
 * month) or a custom range of two optional dates chosen from a picker limited to the last three
 * months. Choosing a preset clears the dates, and choosing a date clears the presets. Every
 * property setter re-evaluates FiltrarCommand and BorrarFiltrosCommand, so their enabled state
 * follows the current selection. Closing through FiltrarCommand hands back a new filter object,
 * while CerrarCommand closes with a null result.
 */
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas.Parcial;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas
{
    /// <summary>
    /// Carries the filter currently in use, if any, so the page can open pre-filled.
    /// </summary>
    public class BuzonNotificacionesRecibidasFiltroViewModelArgs : BaseViewModelArgs 
    {
        public NotificacionesRecibidasFiltro Filtro { get; set; }
    }

    /// <summary>
    /// The second generic argument is the result type delivered when this view model closes.
    /// </summary>
    public class BuzonNotificacionesRecibidasFiltroViewModel : BaseViewModel<BuzonNotificacionesRecibidasFiltroViewModelArgs, NotificacionesRecibidasFiltro>
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BuzonNotificacionesRecibidasFiltroViewModel()
        {

        }

        /// <summary>
        /// Copies the incoming filter into the properties; with no filter everything stays at its
        /// defaults, which leaves FiltrarCommand and BorrarFiltrosCommand disabled.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                NotificacionesRecibidasFiltro notificacionesRecibidasFiltro = InputParameter?.Filtro;

                if (notificacionesRecibidasFiltro != null)
                {
                    // Dates are copied before the flags, so if a flag arrives true its setter
                    // clears the two dates just restored; a filter holding both dates and a flag
                    // therefore comes back as the preset alone.
                    FechaDesde = notificacionesRecibidasFiltro.FechaDesde;
                    FechaHasta = notificacionesRecibidasFiltro.FechaHasta;
                    Ultimos30DiasSeleccionado =notificacionesRecibidasFiltro.Ultimos30DiasSeleccionado;
                    MesAnteriorSeleccionado = notificacionesRecibidasFiltro.MesAnteriorSeleccionado;
                    MesActualSeleccionado = notificacionesRecibidasFiltro.MesActualSeleccionado;

                    // Refreshes both commands once all five values are in place.
                    FiltrarCommand.RaiseCanExecuteChanged();
                    BorrarFiltrosCommand.RaiseCanExecuteChanged();
                }
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Propiedades

        #region Mensajes temporales

        /// <summary>
        /// The three preset flags all start unselected.
        /// </summary>
        private bool _ultimos30DiasSeleccionado = false;
        /// <summary>
        /// Ultimos 30 días seleccionado
        /// </summary>
        public bool Ultimos30DiasSeleccionado
        {
            get => _ultimos30DiasSeleccionado;
            // Only a true value cascades: the other two flags are set to false, which does not
            // recurse further because their setters act only on true, and both dates are cleared.
            // Setting false changes just this flag.
            set
            {
                SetProperty(ref _ultimos30DiasSeleccionado, value);

                if (value)
                {
                    // The chained assignment sets MesAnteriorSeleccionado to false first, then
                    // MesActualSeleccionado to the same value.
                    MesActualSeleccionado = MesAnteriorSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }

                // Raised whether or not the value changed, so the commands are re-checked after
                // every assignment.
                FiltrarCommand.RaiseCanExecuteChanged();
                BorrarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarUltimos30DiasCommand;
        public IMvxCommand SeleccionarUltimos30DiasCommand => _seleccionarUltimos30DiasCommand ??
            (_seleccionarUltimos30DiasCommand = new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand()));

        /// <summary>
        /// Toggles the flag, so tapping an already selected preset deselects it and leaves no
        /// preset active.
        /// </summary>
        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            Ultimos30DiasSeleccionado = !Ultimos30DiasSeleccionado;
        }

        private bool _mesAnteriorSeleccionado = false;
        /// <summary>
        /// Mes anterior seleccionado
        /// </summary>
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);

                // Same mutual exclusion as Ultimos30DiasSeleccionado: a true value clears the
                // other two presets and both dates.
                if (value)
                {
                    Ultimos30DiasSeleccionado = MesActualSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }

                FiltrarCommand.RaiseCanExecuteChanged();
                BorrarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesAnteriorCommand;
        public IMvxCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ??
            (_seleccionarMesAnteriorCommand = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand()));

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = !MesAnteriorSeleccionado;
        }

        private bool _mesActualSeleccionado = false;
        /// <summary>
        /// Mes actual seleccionado
        /// </summary>
        public bool MesActualSeleccionado
        {
            get => _mesActualSeleccionado;
            set
            {
                SetProperty(ref _mesActualSeleccionado, value);

                // Same mutual exclusion as the other presets: a true value clears them and both
                // dates.
                if (value)
                {
                    Ultimos30DiasSeleccionado = MesAnteriorSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }

                FiltrarCommand.RaiseCanExecuteChanged();
                BorrarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesActualCommand;
        public IMvxCommand SeleccionarMesActualCommand => _seleccionarMesActualCommand ??
            (_seleccionarMesActualCommand = new MvxCommand(() => ExecuteSeleccionarMesActualCommand()));

        private void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = !MesActualSeleccionado;
        }

        /// <summary>
        /// Fecha de inicio del filtro de la búsqueda
        /// </summary>
        private DateTime? _fechaDesde;
        /// <summary>
        /// Changes also notify FechaDesdeStr, since that text is computed from this value and has
        /// no setter of its own.
        /// </summary>
        public DateTime? FechaDesde
        {
            get => _fechaDesde;
            set
            {
                SetProperty(ref _fechaDesde, value);
                RaisePropertyChanged(nameof(FechaDesdeStr));
                FiltrarCommand.RaiseCanExecuteChanged();
                BorrarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Propiedad para mostrar la fecha
        /// </summary>
        public string FechaDesdeStr
        {
            // Null when no date is set; otherwise formatted as two-digit day, two-digit month and
            // four-digit year separated by slashes.
            get => FechaDesde?.ToString("dd/MM/yyyy");
        }

        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ??
            (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaDesdeCommand));

        /// <summary>
        /// Opens a cancellable date picker bounded by the current moment and three calendar months
        /// earlier; when it returns no value, nothing changes.
        /// </summary>
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                DateTime? fecha = await _dialogService.DatePickerAsync(
                    new DatePickerDialogConfig
                    {
                        CancelText = GetLocalizedSharedText("Cancelar"),
                        OkText = GetLocalizedSharedText("Aceptar"),
                        IsCancellable = true,
                        MaximumDate = DateTime.Now,
                        MinimumDate = DateTime.Now.AddMonths(-3)
                    }
                );

                // The date is stored before the presets are cleared; setting a preset to false
                // never touches the dates, so the chosen date survives.
                if (fecha.HasValue)
                {
                    FechaDesde = fecha;

                    Ultimos30DiasSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Fecha de término de la búsqueda
        /// </summary>
        private DateTime? _fechaHasta;
        public DateTime? FechaHasta
        {
            get => _fechaHasta;
            set
            {
                SetProperty(ref _fechaHasta, value);
                RaisePropertyChanged(nameof(FechaHastaStr));
                FiltrarCommand.RaiseCanExecuteChanged();
                BorrarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Propiedad para mostrar la fecha fin
        /// </summary>
        public string FechaHastaStr
        {
            get => FechaHasta?.ToString("dd/MM/yyyy");
        }


        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ??
            (_seleccionarFechaHastaCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaHastaCommand));

        /// <summary>
        /// Uses the same picker and rules as the start date; the bounds do not depend on
        /// FechaDesde, so an end date earlier than the start can be picked, and FiltrarCommand then
        /// reports it cannot execute.
        /// </summary>
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                DateTime? fecha = await _dialogService.DatePickerAsync(
                     new DatePickerDialogConfig
                     {
                         CancelText = GetLocalizedSharedText("Cancelar"),
                         OkText = GetLocalizedSharedText("Aceptar"),
                         IsCancellable = true,
                         MaximumDate = DateTime.Now,
                         MinimumDate = DateTime.Now.AddMonths(-3)
                     }
                 );

                if (fecha.HasValue)
                {
                    FechaHasta = fecha;

                    Ultimos30DiasSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ??
            (_filtrarCommand = new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand));

        /// <summary>
        /// Builds a fresh filter from the current five values and closes, delivering it as the
        /// result.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                NotificacionesRecibidasFiltro notificacionesRecibidasFiltro = new NotificacionesRecibidasFiltro
                {
                    FechaDesde = FechaDesde,
                    FechaHasta = FechaHasta,
                    Ultimos30DiasSeleccionado = Ultimos30DiasSeleccionado,
                    MesAnteriorSeleccionado = MesAnteriorSeleccionado,
                    MesActualSeleccionado= MesActualSeleccionado
                };

                await _navigationService.Close(this, notificacionesRecibidasFiltro);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// A start strictly after the end returns false regardless of the other fields; a start
        /// with no end, or equal dates, passes this check. Otherwise at least one date or preset
        /// must be set.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            if (FechaDesde.HasValue && FechaHasta.HasValue && FechaDesde > FechaHasta)
            {
                return false;
            }

            return FechaDesde.HasValue || FechaHasta.HasValue || Ultimos30DiasSeleccionado || MesAnteriorSeleccionado || MesActualSeleccionado;
        }

        private IMvxAsyncCommand _borrarFiltrosCommand;
        public IMvxAsyncCommand BorrarFiltrosCommand => _borrarFiltrosCommand ??
            (_borrarFiltrosCommand = new MvxAsyncCommand(ExecuteBorrarFiltrosCommand, CanExecuteBorrarFiltrosCommand));

        /// <summary>
        /// Clears everything without closing the page; each setter re-raises can-execute, so
        /// afterwards both this command and FiltrarCommand report false.
        /// </summary>
        private async Task ExecuteBorrarFiltrosCommand()
        {
            try
            {
                FechaDesde = null;
                FechaHasta = null;
                Ultimos30DiasSeleccionado = false;
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Enabled exactly when there is something to clear; unlike FiltrarCommand it ignores
        /// whether the dates are in order.
        /// </summary>
        private bool CanExecuteBorrarFiltrosCommand()
        {
            return FechaDesde.HasValue || FechaHasta.HasValue || Ultimos30DiasSeleccionado || MesAnteriorSeleccionado || MesActualSeleccionado;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??
            (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand));

        /// <summary>
        /// Closes with a null result, unlike FiltrarCommand, which always returns a new filter
        /// object.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion
        #endregion

    }
}
