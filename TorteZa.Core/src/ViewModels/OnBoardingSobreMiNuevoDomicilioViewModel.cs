/*
 * Collects a new home address during onboarding: province, municipality, street address, postal
 * code and the date the user started living there. Initialize reads the onboarding state to set
 * the date picker's lower bound to the stored birth date, and it loads the province list from the
 * onboarding manager. Each editable field's setter asks ConfirmarCommand to re-evaluate, and the
 * command stays disabled until the format, postal-code and date rules all pass. Confirming submits
 * the new address together with the address passed in the navigation arguments, then moves on to
 * the office screen. The back and exit paths ask for confirmation and then cancel the whole
 * onboarding.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using static TorteZa.Core.Models.EstadoOnboarding;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments. Dni holds the previously known address, which ExecuteConfirmarCommand
    /// submits alongside the newly entered one.
    /// </summary>
    public class OnBoardingSobreMiNuevoDomicilioViewModelArgs
    {
        public DatosDomicilio Dni { get; set; }
    }

    public class OnBoardingSobreMiNuevoDomicilioViewModel : BaseViewModel<OnBoardingSobreMiNuevoDomicilioViewModelArgs>
    {
        /// <summary>
        /// Both dependencies are resolved from the MvvmCross IoC container in the constructor, so
        /// they must be registered before this view model is created.
        /// </summary>
        private readonly IOnboardingManager _onboardingManager;
        private readonly IValidatorService _validationService;
        public OnBoardingSobreMiNuevoDomicilioViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _validationService = Mvx.IoCProvider.Resolve<IValidatorService>();
        }

        /// <summary>
        /// IsBusy stays raised for the whole load and is lowered in finally whether or not
        /// GetEstado or the province load fails. Errors go to the shared handler with its flag set
        /// to true, while the command handlers below pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var estadoResponse = await _onboardingManager.GetEstado();
                // The stored birth date becomes the earliest date the picker offers, so a
                // living-since date before birth cannot be chosen.
                FechaInicioMin = estadoResponse.SobreMiDatosPersonales.Nacimiento;


                await LoadColecciones();
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Properties binding

        /// <summary>
        /// Maps province ids to names and is bound read-only. The view passes the whole chosen pair
        /// to SeleccionarProvinciaCommand.
        /// </summary>
        private IDictionary<int, string> _provincias;
        public IDictionary<int, string> Provincias
        {
            get => _provincias;
            private set => SetProperty(ref _provincias, value);
        }
        /// <summary>
        /// Holds only the province name, not its id. This string is what ends up in
        /// DatosDomicilio.Provincia.
        /// </summary>
        private string _provinciaSeleccionada;
        public string ProvinciaSeleccionada
        {
            get => _provinciaSeleccionada;
            set
            {
                // The value is stored first and CanExecuteChanged is raised after, so the bound
                // confirm button re-runs CanExecuteConfirmarCommand against the new value. The
                // other field setters follow the same order.
                SetProperty(ref _provinciaSeleccionada, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }
        // Municipio
        private string _municipio = string.Empty;
        public string Municipio
        {
            get => _municipio;
            set
            {
                SetProperty(ref _municipio, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }
        // Dirección
        private string _direccion;
        public string Direccion
        {
            get => _direccion;
            set
            {
                SetProperty(ref _direccion, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }
        // Código postal
        private string _codigoPostal = string.Empty;
        /// <summary>
        /// Confirmation requires exactly five characters, and only the length is tested. For
        /// example, "2800" keeps confirm disabled and "28001" allows it.
        /// </summary>
        public string CodigoPostal
        {
            get => _codigoPostal;
            set
            {
                SetProperty(ref _codigoPostal, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Null until the user picks a date, and confirmation requires a value.
        /// </summary>
        private DateTime? _fechaInicioVivienda;
        public DateTime? FechaInicioVivienda
        {
            get => _fechaInicioVivienda;
            set
            {
                SetProperty(ref _fechaInicioVivienda, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
                // FechaInicioViviendaStr is computed from this field, so it needs its own change
                // notification whenever the date changes.
                RaisePropertyChanged(() => FechaInicioViviendaStr);
            }
        }
        /// <summary>
        /// Formats as two-digit day, two-digit month and four-digit year. For example, day 5 of
        /// month 3 renders as "05/03/" followed by the year. It is null while no date is chosen.
        /// </summary>
        public string FechaInicioViviendaStr => FechaInicioVivienda?.ToString("dd/MM/yyyy");

        private IMvxAsyncCommand _seleccionarFechaInicioViviendaCommand;
        public IMvxAsyncCommand SeleccionarFechaInicioViviendaCommand => _seleccionarFechaInicioViviendaCommand ??=
            new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioViviendaCommand());

        /// <summary>
        /// Opens a date picker limited to the range from FechaInicioMin up to now, with the current
        /// value preselected. If the dialog is cancelled it returns no value and the previous date
        /// stays. If the picker throws, the date is cleared, and through the setter that also
        /// disables confirmation.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioViviendaCommand()
        {
            try
            {
                var config = new DatePickerDialogConfig()
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaInicioMin,
                    SelectedDate = FechaInicioVivienda,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                };
                var fechaSeleccionada = await _dialogService.DatePickerAsync(config);
                if (fechaSeleccionada.HasValue)
                {
                    FechaInicioVivienda = fechaSeleccionada;
                }
            }
            catch
            {
                FechaInicioVivienda = null;
            }
        }

        private IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarProvinciaCommand;
        /// <summary>
        /// This command has no real enablement condition, because
        /// CanExecuteSeleccionarProvinciaCommand always returns true.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarProvinciaCommand => _seleccionarProvinciaCommand ??
            (_seleccionarProvinciaCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (provinciaSeleccionada) => await ExecuteSeleccionarProvinciaCommand(provinciaSeleccionada), (provinciaSeleccionada) => CanExecuteSeleccionarProvinciaCommand()));

        /// <summary>
        /// Keeps the pair's Value (the name) and drops its Key.
        /// </summary>
        private async Task ExecuteSeleccionarProvinciaCommand(KeyValuePair<int, string> provinciaSeleccionada)
        {
            try
            {
                ProvinciaSeleccionada = provinciaSeleccionada.Value;
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private bool CanExecuteSeleccionarProvinciaCommand()
        {
            return true;
        }

        /// <summary>
        /// Earliest date the picker allows, set from the onboarding state during Initialize. It
        /// stays null if that read throws before the assignment.
        /// </summary>
        private DateTime? _fechaInicioMin;
        public DateTime? FechaInicioMin
        {
            get => _fechaInicioMin;
            set => SetProperty(ref _fechaInicioMin, value);
        }

        private IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??
            (_confirmarCommand = new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand()));

        /// <summary>
        /// Returns false when Municipio or Direccion is null. Otherwise Municipio must pass the
        /// person-name validation, and Direccion must contain no invalid character and must not be
        /// blank after trimming. For example, a Direccion of three spaces trims to empty and fails.
        /// Both checks run even when the first has already failed.
        /// </summary>
        private bool DatosFormatoValido()
        {
            bool esFormatoValido = true;
            if (Municipio != null && Direccion != null)
            {
                if (!_validationService.ValidarNombrePersona(Municipio))
                {
                    esFormatoValido = false;
                }
                if (_validationService.ContieneCaracterInvalido(Direccion) || string.IsNullOrEmpty(Direccion.Trim()))
                {
                    esFormatoValido = false;
                }
            }
            else
            {
                esFormatoValido = false;
            }
            return esFormatoValido;
        }
        /// <summary>
        /// Builds the new address from the bound fields with both coordinates set to null, clears
        /// DesdeCuando on the address from the arguments, and submits both addresses to the manager
        /// with false as the third argument. It navigates to the office screen only after that call
        /// succeeds. Any exception, from the submission or the navigation, sends the user to the
        /// recognition-service error screen with a localized message.
        /// </summary>
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;
                var domicilioDatos = new DatosDomicilio()
                {
                    Provincia = ProvinciaSeleccionada,
                    Municipio = Municipio,
                    CodigoPostal = CodigoPostal,
                    Direccion = Direccion,
                    DesdeCuando = FechaInicioVivienda,
                    Latitud = null,
                    Longitud = null
                };

                // This changes the arguments object itself, so the living-since date travels only
                // on the new address.
                InputParameter.Dni.DesdeCuando = null;

                await _onboardingManager.ConfirmarDomicilioServicioReconocimientoExterno(InputParameter.Dni, domicilioDatos, false);
                await _navigationService.Navigate<OnBoardingSobreMiOficinaViewModel>();
            }

            // Captura genérica de error
            catch (Exception error)
            {
                var estadoResponse = await _onboardingManager.GetEstado();
                
                var argsX = new OnBoardingSobreMiFalloBaseViewModelArgs
                {
                    ErrorMessage = GetLocalizedSharedText("MensajeErrorFalloReconocimientoHost")
                };
                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(argsX);
            }
            finally
            {
                IsBusy = false;
            }
        }
        

        /// <summary>
        /// Every string field must be non-empty, the format checks must pass and CodigoPostal must
        /// be exactly five characters. Only then is the date checked: it must be set and no later
        /// than today. For example, all fields filled, postal code "28001" and today's date gives
        /// true; the same input with "280011" gives false. The empty checks run before
        /// CodigoPostal.Length, so that call is never made on null.
        /// </summary>
        private bool CanExecuteConfirmarCommand()
        {
            if (DatosFormatoValido()
                && !string.IsNullOrEmpty(ProvinciaSeleccionada)
                && !string.IsNullOrEmpty(Municipio)
                && !string.IsNullOrEmpty(CodigoPostal)
                && !string.IsNullOrEmpty(Direccion)
                && CodigoPostal.Length == 5)
            {
                return FechaInicioVivienda.HasValue && FechaInicioVivienda.Value.Date <= DateTime.Today.Date;
            }
            return false;
        }

        // load colecciones
        private async Task LoadColecciones()
        {
            // Publishes the manager's Provincias dictionary to the bound property.
            Provincias = _onboardingManager.Provincias;
            
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () =>
                await ExecuteVolverCommand()));

        /// <summary>
        /// Asks for confirmation first, and declining does nothing. On acceptance it reads the
        /// onboarding state to get the document number and records an abandonment audit event
        /// without awaiting it, attaching LogExceptions to the returned task. It then cancels the
        /// onboarding process and returns to the public home screen.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                bool showConfirmationDialog =
                       await _navigationService.ShowConfirmationCustomDialogAsync(
                           GetLocalizedSharedText("EstasSeguroDescripcion"),
                           GetLocalizedSharedText("EstasSeguro"),
                           GetLocalizedSharedText("Salir"),
                           GetLocalizedSharedText("Cancelar"),
                           false);

                if (showConfirmationDialog)
                {
                    var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    EstadoOnboarding estadoResponse = await _onBoardingManager.GetEstado();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(
                        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.OnboardingAbandonoPorUsuario,
                        "",
                        estadoResponse.Contacto.NumeroDocumento, ""
                    ).LogExceptions();

                    // Cancellation is awaited before going home, so if it throws, the navigation
                    // is skipped and the error goes to the handler.
                    await _onBoardingManager.CancelarProceso();
                    RequestNavigateToHomePublica(false);
                }
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private IMvxAsyncCommand _ayudaCommand;
        public IMvxAsyncCommand AyudaCommand => _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(async () =>
                await ExecuteAyudaCommand()));

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            // Captura genérica de error
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        /// <summary>
        /// The platform back action runs the same confirm-and-exit flow as VolverCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverCommand();
        }

        #endregion
    }
}
