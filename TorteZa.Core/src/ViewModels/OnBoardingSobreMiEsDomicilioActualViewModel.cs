/*
 * Asks whether the address passed in the navigation arguments is the user's current home and, if
 * it is, since when. Initialize reads the onboarding state, takes the birth date as the earliest
 * selectable date and shows the yes/no buttons. Yes swaps the buttons for a date editor, while No
 * navigates to the new-address screen with the same address object. A date picked in the dialog
 * goes into FechaInicio, which re-evaluates the confirm command. Confirming writes the date into
 * the shared address object, sends it to the onboarding manager and moves to the office screen, or
 * opens the recognition-error screen on failure.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument holding the address record; the same instance is handed to the next
    /// screen and is modified when the start date is confirmed.
    /// </summary>
    public class OnBoardingSobreMiEsDomicilioActualViewModelArgs
    {
        public TorteZa.Core.Models.EstadoOnboarding.DatosDomicilio Dni { get; set; }
    }
    public class OnBoardingSobreMiEsDomicilioActualViewModel : BaseViewModel<OnBoardingSobreMiEsDomicilioActualViewModelArgs>
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly IEventoManager _eventoManager;

        /// <summary>
        /// Both managers are resolved from the MvvmCross container at construction, so they must be
        /// registered before this view model is created.
        /// </summary>
        public OnBoardingSobreMiEsDomicilioActualViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // Any exception here goes to HandleTalvotixError with true, and the finally clears
            // IsBusy whether or not GetEstado succeeds.
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var estado = await _onboardingManager.GetEstado();
                // The birth date becomes the picker's minimum, so the residence start date cannot
                // precede it; a state without personal data throws and takes the error path.
                FechaInicioMin = estado.SobreMiDatosPersonales.Nacimiento;

                // Initial layout is buttons shown and editor hidden; the two flags are always
                // switched together, so exactly one of them is visible.
                BotonesSeleccionVisible = true;
                EditorFechaInicioVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades
        private bool _botonesSeleccionVisible;
        public bool BotonesSeleccionVisible
        {
            get
            {
                return _botonesSeleccionVisible;
            }
            private set
            {
                SetProperty(ref _botonesSeleccionVisible, value);
            }
        }

        private bool _editorFechaVisible;
        public bool EditorFechaInicioVisible
        {
            get
            {
                return _editorFechaVisible;
            }
            private set
            {
                SetProperty(ref _editorFechaVisible, value);
            }
        }

        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                // Both FechaInicioStr and the confirm command's enabled state derive from this
                // value, so they are re-notified here; without RaiseCanExecuteChanged the confirm
                // button would keep its previous state.
                SetProperty(ref _fechaInicio, value);
                RaisePropertyChanged(() => FechaInicioStr);
                (ConfirmarFechaInicioCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public string FechaInicioStr
        {
            get
            {
                // Null when no date is chosen; 5 March 2021 gives 05/03/2021 under a culture whose
                // date separator is a slash.
                return FechaInicio?.ToString("dd/MM/yyyy");
            }
        }

        private DateTime? _fechaInicioMin;
        public DateTime? FechaInicioMin
        {
            get
            {
                return _fechaInicioMin;
            }
            set
            {
                SetProperty(ref _fechaInicioMin, value);
            }
        }
        #endregion

        #region SeleccionDesdeFecha
        private IMvxAsyncCommand _seleccionarFechaInicioCommand;
        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get
            {
                // With no can-execute predicate the command is enabled except while it is running.
                _seleccionarFechaInicioCommand = _seleccionarFechaInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), null, false);
                return _seleccionarFechaInicioCommand;
            }
        }

        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                // The dialog allows dates from the birth date up to now and preselects the current
                // choice; a null result keeps the previous date.
                DateTime? fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaInicioMin,
                    SelectedDate = FechaInicio,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (fecha != null)
                {
                    FechaInicio = fecha;
                }
            }
            catch
            {
                // A failing dialog clears the date, which through the setter also disables the
                // confirm command.
                FechaInicio = null;
            }
        }

        #endregion

        #region SeleccionarSiEsViviendaHabitual

        private IMvxCommand _seleccionarSiEsViviendaHabitualCommand;
        public IMvxCommand SeleccionarSiEsViviendaHabitualCommand
        {
            get
            {
                // A synchronous command is enough here because choosing yes only changes which
                // controls are visible.
                _seleccionarSiEsViviendaHabitualCommand = _seleccionarSiEsViviendaHabitualCommand ?? new MvxCommand(() => ExecuteSeleccionarSiEsViviendaHabitualCommand(), () => CanExecuteSeleccionarSiEsViviendaHabitualCommand());
                return _seleccionarSiEsViviendaHabitualCommand;
            }
        }

        private void ExecuteSeleccionarSiEsViviendaHabitualCommand()
        {
            // Nothing is saved at this point; the date is stored only when
            // ConfirmarFechaInicioCommand runs.
            BotonesSeleccionVisible = false;
            EditorFechaInicioVisible = true;
        }

        private bool CanExecuteSeleccionarSiEsViviendaHabitualCommand()
        {
            return true;
        }

        #endregion

        #region SeleccionarNoEsViviendaHabitual
        private IMvxAsyncCommand _seleccionarNoEsViviendaHabitualCommand;
        public IMvxAsyncCommand SeleccionarNoEsViviendaHabitualCommand
        {
            get
            {
                _seleccionarNoEsViviendaHabitualCommand = _seleccionarNoEsViviendaHabitualCommand ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarNoEsViviendaHabitualCommand(), () => CanExecuteSeleccionarNoEsViviendaHabitualCommand(), false);
                return _seleccionarNoEsViviendaHabitualCommand;
            }
        }

        private async Task ExecuteSeleccionarNoEsViviendaHabitualCommand()
        {
            try
            {
                // The argument's address object is passed on as is, so the new-address screen
                // works on the same instance.
                var parameters = new OnBoardingSobreMiNuevoDomicilioViewModelArgs()
                {
                    Dni = InputParameter.Dni
                };

                await _navigationService.Navigate<OnBoardingSobreMiNuevoDomicilioViewModel, OnBoardingSobreMiNuevoDomicilioViewModelArgs>(parameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarNoEsViviendaHabitualCommand()
        {
            return true;
        }

        #endregion

        #region ConfirmarFechaInicio
        private IMvxAsyncCommand _confirmarFechaInicioCommand;
        public IMvxAsyncCommand ConfirmarFechaInicioCommand
        {
            get
            {
                _confirmarFechaInicioCommand = _confirmarFechaInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteConfirmarFechaInicioCommand(), () => CanExecuteConfirmarFechaInicioCommand(), false);
                return _confirmarFechaInicioCommand;
            }
        }

        private async Task ExecuteConfirmarFechaInicioCommand()
        {
            try
            {
                IsBusy = true;

                var estado = await _onboardingManager.GetEstado();
                // The event task is not awaited, so confirmation does not wait for it; a null
                // state or contact yields a null document number.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.USUARIO_HA_ADJUNTADO_UNA_IMAGEN, "", estado?.Contacto?.NumeroDocumento, "").LogExceptions();

                // The date is written into the argument's address object before it is sent, so the
                // manager receives it inside that record.
                InputParameter.Dni.DesdeCuando = FechaInicio;

                await _onboardingManager.ConfirmarDomicilioServicioReconocimientoExterno(InputParameter?.Dni, null, true);

                await _navigationService.Navigate<OnBoardingSobreMiOficinaViewModel>();
            }
            catch (Exception)
            {
                // Reached from any exception in the try block: reading the state, the confirmation
                // call or the navigation to the office screen.
                await _onboardingManager.GetEstado();

                // Only a localized message is passed; with Title left null the error screen falls
                // back to its own localized title.
                var inputParameter = new OnBoardingSobreMiFalloBaseViewModelArgs()
                {
                    ErrorMessage = GetLocalizedSharedText("MensajeErrorFalloReconocimientoHost")
                };        
                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(inputParameter);
            }
            finally
            {
                // The yes/no layout is restored on both success and failure, so coming back to
                // this screen starts again from the question.
                BotonesSeleccionVisible = true;
                EditorFechaInicioVisible = false;
                IsBusy = false;
            }
        }

        private bool CanExecuteConfirmarFechaInicioCommand()
        {
            // Requires a chosen date no later than today by date part: today at any hour passes,
            // tomorrow fails, and null keeps the button disabled.
            return FechaInicio != null && FechaInicio.Value.Date <= DateTime.Today.Date;
        }
        #endregion

        #region Ayuda

        private IMvxAsyncCommand _ayudaCommand;
        public IMvxAsyncCommand AyudaCommand
        {
            get
            {
                _ayudaCommand = _ayudaCommand ?? new MvxAsyncCommand(async () => await ExecuteAyudaCommand(), null, false);
                return _ayudaCommand;
            }
        }

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion

        #region Volver

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                _volverCommand = _volverCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverCommand(), null, false);
                return _volverCommand;
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Asks for confirmation before abandoning onboarding; a negative answer leaves the
                // state untouched.
                bool response = await _navigationService.ShowConfirmationCustomDialogAsync(
                                                                GetLocalizedSharedText("EstasSeguroDescripcion"),
                                                                GetLocalizedSharedText("EstasSeguro"),
                                                                GetLocalizedSharedText("Salir"),
                                                                GetLocalizedSharedText("Cancelar"));
                if (response)
                {
                    var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();

                    var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    // Steps run in order (audit event, cancelling the process, navigating home),
                    // and an exception at any step skips the rest and goes to HandleTalvotixError.
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.USUARIO_HA_CANCELADO_EL_ONBOARDING, "", estado.Contacto.NumeroDocumento, "").LogExceptions();

                    await _onBoardingManager.CancelarProceso();

                    RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Back navigation runs the same confirm-and-cancel flow as VolverCommand instead of just
        /// leaving the screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverCommand();
        }
        #endregion
    }
}
