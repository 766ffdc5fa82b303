/*
 * Drives the customer-data step of a sign-up wizard: phone, email, identity document, name, birth
 * date, and a read-then-accept consent flow. Initialize resets the manager, records whether
 * App.Usuario is set and sends an analytics state. Every input setter re-checks whether
 * SiguienteCommand can run, and acceptance is only possible once the document has opened without
 * error. On Siguiente the fields are checked locally, an audit event is sent, the manager
 * validates them remotely, and the response picks one of four screens. Back navigation asks for
 * confirmation before popping to the root.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoFormularioDatosClienteViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoFormularioDatosClienteViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        private readonly IValidatorService _validatorService;
        private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
        private readonly IDocumentManager _documentManager;
        /// <summary>
        /// Text fields start as empty strings rather than null, so bindings and the IsNullOrEmpty
        /// checks in CanExecuteSiguienteCommand begin from a consistent empty state.
        /// </summary>
        private string _nombre = string.Empty;
        private string _telefono = string.Empty;
        /// <summary>
        /// An empty error string means the field passed its last check; ComprobarCamposValidos
        /// fills these with a localized message on failure, and its result depends on all three
        /// being empty.
        /// </summary>
        private string _telefonoError = string.Empty;
        private string _email = string.Empty;
        private string _emailError = string.Empty;
        private string _documentoIdentidad = string.Empty;
        private string _documentoIdentidadError = string.Empty;
        private bool _esUsuarioAutenticado;
        /// <summary>
        /// Stays null until the user picks a date; for unauthenticated users SiguienteCommand
        /// cannot run while it is null.
        /// </summary>
        private DateTime? _fechaNacimiento;
        private IMvxAsyncCommand _seleccionarFechaNacimientoCommand;

        /// <summary>
        /// Dependencies come from the MvvmCross IoC container at construction, so all three must be
        /// registered before this view model is created.
        /// </summary>
        public AltaTalvotixDirectoFormularioDatosClienteViewModel()
        {
            _validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
            _altaTalvotixDirectoManager = Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // The busy flag is raised before the one-second delay so the indicator covers it;
                // the finally block clears it even when initialization throws.
                IsBusy = true;
                await Task.Delay(1000);
                Title = GetLocalizedText(nameof(Title));

                // The manager is reset at the start of this step, before ValidarDatosCliente or
                // TerminosYCondiciones are called on it.
                _altaTalvotixDirectoManager.Reset();
                // Authentication is decided once, here, from App.Usuario being non-null; the
                // setter also re-evaluates SiguienteCommand, which switches between the phone-only
                // and the full set of required fields.
                EsUsuarioAutenticado = App.Usuario != null;
                AltaIBDIntroducirDatosFlat();
            }
            catch (Exception ex)
            {
                // Initialization errors pass true to HandleTalvotixError, while the command
                // handlers below pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// No data layer is built here; this screen's analytics state is sent directly from
        /// Initialize through AltaIBDIntroducirDatosFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Callbacks

        /// <summary>
        /// Each input setter below calls RaiseCanExecuteChanged after SetProperty so the Next
        /// button enables or disables as the user edits; the *Error setters skip it because
        /// CanExecuteSiguienteCommand does not read them.
        /// </summary>
        public bool EsUsuarioAutenticado
        {
            get { return _esUsuarioAutenticado; }
            set
            {
                SetProperty(ref _esUsuarioAutenticado, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                SetProperty(ref _nombre, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string Telefono
        {
            get { return _telefono; }
            set
            {
                SetProperty(ref _telefono, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string TelefonoError
        {
            get { return _telefonoError; }
            set
            {
                SetProperty(ref _telefonoError, value);
            }
        }

        /// <summary>
        /// Email is not required by CanExecuteSiguienteCommand; it is checked only in
        /// ComprobarCamposValidos, and only for unauthenticated users.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set
            {
                SetProperty(ref _email, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string EmailError
        {
            get { return _emailError; }
            set
            {
                SetProperty(ref _emailError, value);
            }
        }


        public string DocumentoIdentidad
        {
            get { return _documentoIdentidad; }
            set
            {
                SetProperty(ref _documentoIdentidad, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string DocumentoIdentidadError
        {
            get { return _documentoIdentidadError; }
            set
            {
                SetProperty(ref _documentoIdentidadError, value);
            }
        }

        public DateTime? FechaNacimiento
        {
            get { return _fechaNacimiento; }
            set
            {
                // FechaNacimientoString is derived from this value, so its change notification is
                // raised by hand here.
                SetProperty(ref _fechaNacimiento, value);
                RaisePropertyChanged(nameof(FechaNacimientoString));
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Formats with the custom pattern dd/MM/yyyy, so the fifth of March 1990 becomes
        /// "05/03/1990"; the "/" is the current culture's date separator, and the result is null
        /// when no date is set.
        /// </summary>
        public string FechaNacimientoString => FechaNacimiento?.ToString("dd/MM/yyyy");

        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand => _seleccionarFechaNacimientoCommand ?? (_seleccionarFechaNacimientoCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaNacimientoCommand()));
        private async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                // The picker allows dates from a hundred years ago up to now, and preselects the
                // current value or today when none is set.
                var value = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MinimumDate = DateTime.Now.AddYears(-100),
                    MaximumDate = DateTime.Now,
                    SelectedDate = FechaNacimiento ?? DateTime.Now
                });

                // A null result means the dialog was cancelled, and the previous date is kept.
                if (value.HasValue)
                {
                    FechaNacimiento = value.Value;
                }
            }
            catch (Exception ex) { await HandleTalvotixError(ex, false); }
        }

        #endregion

        #region Validación del Cliente

        /// <summary>
        /// Set only by ExecuteLeerDocumentoCommand, and it is the sole condition for
        /// AceptarCondicionesCommand, so consent cannot be given before the document has been
        /// opened.
        /// </summary>
        private bool _DocumentosLeidos;
        public bool DocumentosLeidos
        {
            get => _DocumentosLeidos;
            set
            {
                SetProperty(ref _DocumentosLeidos, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Required by CanExecuteSiguienteCommand for both authenticated and unauthenticated users.
        /// </summary>
        private bool _CondicionesAceptadas;
        public bool CondicionesAceptadas
        {
            get => _CondicionesAceptadas;
            set
            {
                SetProperty(ref _CondicionesAceptadas, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Comandos
        private IMvxAsyncCommand _leerDocumentoCommand;
        public IMvxAsyncCommand LeerDocumentoCommand => _leerDocumentoCommand ?? (_leerDocumentoCommand = new MvxAsyncCommand(async () => await ExecuteLeerDocumentoCommand(), CanExecuteLeerDocumentoCommand));
        private async Task ExecuteLeerDocumentoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // The document comes from the manager and is opened as a PDF whose file name is
                // today's date in ddMMyyyy format followed by "_PrivacidadDatosPersonales.pdf".
                var documento = await _altaTalvotixDirectoManager.TerminosYCondiciones();
                await _documentManager.OpenPdf(documento, DateTime.Now.ToString("ddMMyyyy") + "_PrivacidadDatosPersonales.pdf", "Tratamiento de datos");
                // Marked as read only after OpenPdf returns; on any failure the flag goes back to
                // false, which disables AceptarCondicionesCommand again.
                DocumentosLeidos = true;
            }
            catch (Exception ex)
            {
                DocumentosLeidos = false;
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // A separate busy flag from IsBusy, so opening the document does not drive the
                // page-wide indicator.
                IsBusyDocumento = false;
            }

        }
        private bool CanExecuteLeerDocumentoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _aceptarCondicionesCommand;
        public IMvxAsyncCommand AceptarCondicionesCommand => _aceptarCondicionesCommand ?? (_aceptarCondicionesCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesCommand(), CanExecuteAceptarCondicionesCommand));
        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                // Toggles instead of setting true, so the command behaves like a checkbox that can
                // be ticked and unticked.
                CondicionesAceptadas = !CondicionesAceptadas;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteAceptarCondicionesCommand()
        {
            return DocumentosLeidos;
        }



        private IMvxAsyncCommand _siguienteCommand;
        public IMvxAsyncCommand SiguienteCommand => _siguienteCommand ?? (_siguienteCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(), CanExecuteSiguienteCommand));
        /// <summary>
        /// The outer try/finally guarantees IsBusy is cleared; the inner catch sends any exception
        /// to the validation-error screen instead of HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSiguienteCommand()
        {
            try
            {
                try
                {
                    // When local validation fails, the command only leaves the error messages on
                    // screen and does nothing more.
                    if (ComprobarCamposValidos())
                    {
                        Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();

                        if (EsUsuarioAutenticado)
                        {
                            // For authenticated users, name and document are overwritten from the
                            // signed-in user and the birth date is cleared before remote
                            // validation; the phone and email typed on screen are kept.
                            Nombre = App.Usuario?.NombreCompleto;
                            DocumentoIdentidad = App.Usuario?.NIF;
                            FechaNacimiento = null;
                            // The audit event is not awaited, so remote validation starts without
                            // waiting for it.
                            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OB05INICIOCLIENTE,"","00000","").LogExceptions();
                        }
                        else
                        {
                            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OB04INICIONOCLIENTE, "", "00000", "").LogExceptions();
                        }
                        // The busy flag is raised only after local checks pass, so invalid input
                        // never shows the indicator.
                        IsBusy = true;

                        var respValidacion = await _altaTalvotixDirectoManager.ValidarDatosCliente(Nombre, DocumentoIdentidad, Telefono, FechaNacimiento, Email);

                        // Success needs both Validado and error code 0. Authenticated users go to
                        // the data-confirmation screen, others to the PIN screen. Code 6 goes to
                        // the existing-user screen and every other outcome to the generic error
                        // screen. A null Error throws here and is caught below.
                        if (respValidacion.Validado && respValidacion.Error.Codigo == 0)
                        {
                            if (EsUsuarioAutenticado)
                            {
                                await _navigationService.Navigate<AltaTalvotixDirectoValidarFormularioDatosClienteViewModel>();
                            }
                            else
                            {
                                // The PIN screen receives the Flat context, the document number
                                // and the phone so the next step can continue with them.
                                var args = new AltaTalvotixDirectoPinAccesoViewModelArgs()
                                {
                                    Flat = InputParameter.Flat,
                                    NumeroDocumento = DocumentoIdentidad,
                                    Telefono = Telefono
                                };

                                await _navigationService.Navigate<AltaTalvotixDirectoPinAccesoViewModel, AltaTalvotixDirectoPinAccesoViewModelArgs>(args);
                            }
                        }
                        else if (respValidacion.Error.Codigo == 6)
                        {
                            var args = new AltaTalvotixDirectoUsuarioExistenteViewModelArgs()
                            {
                                Flat = InputParameter?.Flat
                            };
                            await _navigationService.Navigate<AltaTalvotixDirectoUsuarioExistenteViewModel, AltaTalvotixDirectoUsuarioExistenteViewModelArgs>(args);
                        }
                        else
                        {
                            var args = new AltaTalvotixDirectoValidacionDatosErrorViewModelArgs()
                            {
                                Flat = InputParameter?.Flat
                            };
                            await _navigationService.Navigate<AltaTalvotixDirectoValidacionDatosErrorViewModel, AltaTalvotixDirectoValidacionDatosErrorViewModelArgs>(args);

                        }

                    }
                }
                catch (Exception)
                {
                    if (ApiSettings.Entorno != "FAKE")
                    {
                        Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
                    }

                    // Any exception, from local checks, remote validation or navigation alike,
                    // leads to the validation-error screen with the current Flat context.
                    var args = new AltaTalvotixDirectoValidacionDatosErrorViewModelArgs()
                    {
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<AltaTalvotixDirectoValidacionDatosErrorViewModel, AltaTalvotixDirectoValidacionDatosErrorViewModelArgs>(args);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Conditions must always be accepted. Authenticated users then need only a phone; others
        /// also need name, document and a birth date. An unauthenticated user with every field
        /// filled except the birth date cannot continue.
        /// </summary>
        private bool CanExecuteSiguienteCommand()
        {
            bool puedoContinuar = CondicionesAceptadas;
            if (EsUsuarioAutenticado)
            {
                puedoContinuar = puedoContinuar && !string.IsNullOrEmpty(Telefono);
            }
            else
            {
                puedoContinuar = puedoContinuar && !string.IsNullOrEmpty(Nombre) && !string.IsNullOrEmpty(Telefono) && !string.IsNullOrEmpty(DocumentoIdentidad) && FechaNacimiento.HasValue;
            }

            return puedoContinuar;
        }

        /// <summary>
        /// Every validator runs without short-circuiting, so all messages appear at once. The phone
        /// is checked for everyone, email and document only for unauthenticated users; for
        /// authenticated users those two errors are never set and stay empty.
        /// </summary>
        private bool ComprobarCamposValidos()
        {
            TelefonoError = _validatorService.ValidarTelefono(Telefono) ? string.Empty : GetLocalizedText(nameof(TelefonoError));
            if (!EsUsuarioAutenticado)
            {
                EmailError = _validatorService.ValidarEmail(Email) ? string.Empty : GetLocalizedText(nameof(EmailError));
                DocumentoIdentidadError = _validatorService.ValidarNumeroDocumento(DocumentoIdentidad) ? string.Empty : GetLocalizedText(nameof(DocumentoIdentidadError));
            }

            return string.IsNullOrEmpty(TelefonoError) && string.IsNullOrEmpty(EmailError) && string.IsNullOrEmpty(DocumentoIdentidadError);
        }

        #endregion

        #region Override methods

        public override async Task OnBackNavigation()
        {
            // Confirming pops the navigation stack to its root, leaving the wizard; cancelling
            // keeps the user on this screen.
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"),null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco))
            {
                await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
            }
        }

        #endregion
        #region Métodos auxiliares flat

        private void AltaIBDIntroducirDatosFlat()
        {
            // Sends the step 1 "iniciado" analytics state; the transaction ID and origin come from
            // the Flat context with null-safe access, and event 1 receives an empty string when no
            // transaction ID exists.
            TrackState(new DataLayerBuilder()
               .WithSubsections("talvotix directo", "alta", "1  introducir datos", "", "", "")
               .WithProcessType("talvotix directo")
               .WithProcessName("alta")
               .WithProductName("talvotix directo")
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
               .WithProcessStep("1")
               .WithProcessStatus("iniciado")
               .WithEvent(1, InputParameter?.Flat?.TransactionId ?? "")
               .Build());
        }

        #endregion
    }
}
