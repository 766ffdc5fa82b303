/*
 * Drives the onboarding step where a prospective customer enters name, phone, email and document
 * number and accepts the data-processing terms. Initialize loads the terms document and prefills
 * the fields from any stored onboarding state. Opening the terms PDF without error enables the
 * accept toggle, and the toggle plus four non-empty fields enable Continue. Continue checks
 * formats, turns away documents for which EsNIE is true, creates the process through the
 * onboarding manager and then routes by the state code it reads back. Every field setter refreshes
 * Continue's CanExecute and clears that field's error message.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingTusDatosEntradaViewModel : BaseViewModel
    {
        /// <summary>
        /// Backs the four Validar methods and the EsNIE check in ExecuteContinuarCommand.
        /// </summary>
        private readonly IValidatorService _validationService;
        private readonly string _mensajeFormatoIncorrecto;
        private readonly IOnboardingManager _onboardingManager;
        private readonly IDocumentManager _documentManager;
        private string _terminosYCondiciones;
        /// <summary>
        /// Becomes true only after OpenPdf completes without throwing; it is the sole input of
        /// CanExecuteAceptarCondicionesCommand.
        /// </summary>
        private bool _terminosYCondicionesAceptados;
        /// <summary>
        /// Flipped by AceptarCondicionesCommand and required by CanExecuteContinuarCommand, so
        /// Continue stays disabled until the user accepts.
        /// </summary>
        private bool _CondicionesAceptadas;
        private IMvxAsyncCommand _verTerminosLegalesCommand;
        private IMvxAsyncCommand _aceptarCondicionesCommand;
        /// <summary>
        /// The four input fields start as string.Empty rather than null, so
        /// CanExecuteContinuarCommand starts out false and the prefill keeps the same non-null
        /// convention.
        /// </summary>
        private string _nombre = string.Empty;
        private string _telefono = string.Empty;
        private string _email = string.Empty;
        private string _numeroDocumento = string.Empty;
        private string _mensajeFormatoIncorrectoNombre;

        /// <summary>
        /// Dependencies come from the MvvmCross IoC container at construction, so resolving this
        /// view model fails if any of them is unregistered.
        /// </summary>
        public OnBoardingTusDatosEntradaViewModel()
        {
            _mensajeFormatoIncorrecto = GetLocalizedSharedText("MensajeFormatoIncorrecto");
            _validationService = Mvx.IoCProvider.Resolve<IValidatorService>();
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        /// <summary>
        /// IsBusy covers both the terms download and the prefill; any exception goes to
        /// HandleTalvotixError and the finally block always clears IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The returned string is kept in TerminosYCondiciones and later passed as the
                // first argument to OpenPdf when the user asks to see the terms.
                TerminosYCondiciones = await _onboardingManager.TerminosYCondiciones(false);

                // Runs after the terms load, so if that call throws the prefill is skipped because
                // control jumps straight to the catch.
                await PrecargaDatosExistentes();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Copies contact data from the stored onboarding state, mapping null or empty values to
        /// string.Empty; when the state or its Contacto is null the fields keep their current
        /// values. Each assignment goes through the property setter, so Continue's CanExecute is
        /// re-evaluated and the field's error message cleared.
        /// </summary>
        private async Task PrecargaDatosExistentes()
        {
            EstadoOnboarding estado = await _onboardingManager.GetEstado();
            if (estado != null && estado.Contacto != null)
            {
                Nombre = !string.IsNullOrEmpty(estado.Contacto.Alias) ? estado.Contacto.Alias : string.Empty;
                Telefono = !string.IsNullOrEmpty(estado.Contacto.Telefono) ? estado.Contacto.Telefono : string.Empty;
                Email = !string.IsNullOrEmpty(estado.Contacto.Email) ? estado.Contacto.Email : string.Empty;
                NumeroDocumento = !string.IsNullOrEmpty(estado.Contacto.NumeroDocumento) ? estado.Contacto.NumeroDocumento : string.Empty;
            }
        }

        #region TERMINOS_Y_CONDICIONES

        public string TerminosYCondiciones
        {
            get { return _terminosYCondiciones; }

            set { SetProperty(ref _terminosYCondiciones, value); }
        }

        public bool TerminosYCondicionesAceptados
        {
            get { return _terminosYCondicionesAceptados; }

            set
            {
                // The flag is stored first so that RaiseCanExecuteChanged makes
                // CanExecuteAceptarCondicionesCommand read the new value.
                SetProperty(ref _terminosYCondicionesAceptados, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CondicionesAceptadas
        {
            get { return _CondicionesAceptadas; }

            set
            {
                // Stored before notifying, because CanExecuteContinuarCommand reads this property.
                SetProperty(ref _CondicionesAceptadas, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Created on first access and cached in the field, so every binding gets the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand VerTerminosLegalesCommand => _verTerminosLegalesCommand ?? (_verTerminosLegalesCommand = new MvxAsyncCommand(async () => { await ExecuteVerTerminosLegalesCommand(); },
                () => { return CanExecuteVerTerminosLegalesCommand(); }));

        private async Task ExecuteVerTerminosLegalesCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, keeping the document indicator separate
                // from the page-wide one.
                IsBusyDocumento = true;
                // The file name embeds the current date as day, month and four-digit year with no
                // separators, so opening the terms on different days yields different names.
                await _documentManager.OpenPdf(TerminosYCondiciones, $"PrivacidadDatosPersonales_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Tratamiento de datos");
                // Set only after OpenPdf returns normally; a failure resets the flag to false
                // below, so the accept toggle stays disabled.
                TerminosYCondicionesAceptados = true;
            }
            catch (Exception e)
            {
                TerminosYCondicionesAceptados = false;
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteVerTerminosLegalesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand AceptarCondicionesCommand => _aceptarCondicionesCommand ?? (_aceptarCondicionesCommand = new MvxAsyncCommand(async () => { await ExecuteAceptarCondicionesCommand(); },
                () => { return CanExecuteAceptarCondicionesCommand(); }));

        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                // A toggle rather than a plain set, so running the command twice withdraws
                // acceptance; the setter then refreshes Continue.
                CondicionesAceptadas = !CondicionesAceptadas;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Accepting is allowed only after the terms document has been opened successfully.
        /// </summary>
        private bool CanExecuteAceptarCondicionesCommand()
        {
            return TerminosYCondicionesAceptados;
        }
        #endregion

        public string Nombre
        {
            get { return _nombre; }

            set
            {
                // The order is: store the value, let Continue re-check its emptiness rule, then
                // clear the old format error so a message stays visible only until the user edits
                // the field.
                SetProperty(ref _nombre, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                MensajeFormatoIncorrectoNombre = string.Empty;
            }
        }

        /// <summary>
        /// Filled by ValidarNombrePersona when Continue runs and emptied whenever Nombre changes.
        /// </summary>
        public string MensajeFormatoIncorrectoNombre
        {
            get { return _mensajeFormatoIncorrectoNombre; }

            set { SetProperty(ref _mensajeFormatoIncorrectoNombre, value); }
        }

        public string Telefono
        {
            get { return _telefono; }

            set
            {
                SetProperty(ref _telefono, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                MensajeFormatoIncorrectoTelefono = string.Empty;
            }
        }

        /// <summary>
        /// Filled by ValidarTelefono and emptied whenever Telefono changes.
        /// </summary>
        private string _mensajeFormatoIncorrectoTelefono;

        public string MensajeFormatoIncorrectoTelefono
        {
            get { return _mensajeFormatoIncorrectoTelefono; }

            set { SetProperty(ref _mensajeFormatoIncorrectoTelefono, value); }
        }

        public string Email
        {
            get { return _email; }

            set
            {
                SetProperty(ref _email, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                MensajeFormatoIncorrectoEmail = string.Empty;
            }
        }

        /// <summary>
        /// Filled by ValidarEmail and emptied whenever Email changes.
        /// </summary>
        private string _mensajeFormatoIncorrectoEmail;

        public string MensajeFormatoIncorrectoEmail
        {
            get { return _mensajeFormatoIncorrectoEmail; }

            set { SetProperty(ref _mensajeFormatoIncorrectoEmail, value); }
        }

        public string NumeroDocumento
        {
            get { return _numeroDocumento; }

            set
            {
                // Same sequence as the other setters: store, refresh Continue, clear the document
                // error message.
                SetProperty(ref _numeroDocumento, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                MensajeFormatoIncorrectoNumeroDocumento = string.Empty;
            }
        }

        #region CONTINUAR_COMMAND

        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Initialized to string.Empty, unlike the other message fields, which start as null.
        /// </summary>
        private string _mensajeFormatoIncorrectoNumeroDocumento = string.Empty;

        public string MensajeFormatoIncorrectoNumeroDocumento
        {
            get { return _mensajeFormatoIncorrectoNumeroDocumento; }

            set { SetProperty(ref _mensajeFormatoIncorrectoNumeroDocumento, value); }
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); },
                () => { return CanExecuteContinuarCommand(); }));

        /// <summary>
        /// IsBusy is held for the whole validation, process creation and navigation, and cleared in
        /// finally even when navigation throws.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // When any format check fails nothing else runs: no process is created and no
                // navigation happens; only the error messages appear.
                if (DatosFormatoValido())
                {
                    // A document for which EsNIE is true goes to the error screen with the
                    // LamentamosNIE text, and CrearProceso is never called for it.
                    if (!_validationService.EsNIE(NumeroDocumento)) //Si el DNI no es de extranjero
                    {
                        // The process is created first and the state is then read back, so the
                        // navigation choice depends on the state after creation.
                        await EnviarDatosAndPedirClaveSms();
                        var onboarding = await _onboardingManager.GetEstado();
                        // State "5" leads to the SMS signature step, state "32" to the
                        // existing-user screen, and any other value to the generic error screen;
                        // the last two cancel the process before leaving.
                        if (onboarding.Estado == "5")
                        {
                            await _navigationService.Navigate<OnBoardingTusDatosFirmaSmsViewModel>();
                        }
                        else if (onboarding.Estado == "32")
                        {
                            await _onboardingManager.CancelarProceso();
                            await _navigationService.Navigate<AltaTalvotixDirectoUsuarioExistenteViewModel>();
                        }
                        else
                        {
                            await _onboardingManager.CancelarProceso();
                            OnBoardingSobreMiFalloBaseViewModelArgs error = new OnBoardingSobreMiFalloBaseViewModelArgs
                            {
                                ErrorMessage = GetLocalizedText("LamentamosCondiciones"),
                                Title = GetLocalizedText("HazteCliente"),
                            };
                            await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(error);
                        }
                    }
                    else
                    {
                        OnBoardingSobreMiFalloBaseViewModelArgs error = new OnBoardingSobreMiFalloBaseViewModelArgs
                        {
                            ErrorMessage = GetLocalizedText("LamentamosNIE"),
                            Title = GetLocalizedText("HazteCliente"),
                        };
                        await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(error);
                    }
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Each public validator returns the validator service's result and also sets or clears the
        /// matching message property, so a bound view shows or hides the error as a side effect.
        /// </summary>
        public bool ValidarNombrePersona(string nombre)
        {
            if (!_validationService.ValidarNombrePersona(nombre))
            {
                MensajeFormatoIncorrectoNombre = GetLocalizedText("NombreError");
                return false;
            }
            MensajeFormatoIncorrectoNombre = string.Empty;
            return true;
        }
        public bool ValidarEmail(string email)
        {
            if (!_validationService.ValidarEmail(email))
            {
                MensajeFormatoIncorrectoEmail = GetLocalizedText("EmailError");
                return false;
            }
            MensajeFormatoIncorrectoEmail = string.Empty;
            return true;
        }
        public bool ValidarDniYLetra(string dni)
        {
            if (!_validationService.ValidarDniYLetra(dni))
            {
                MensajeFormatoIncorrectoNumeroDocumento = GetLocalizedText("DNIError");
                return false;
            }
            MensajeFormatoIncorrectoNumeroDocumento = string.Empty;
            return true;
        }
        public bool ValidarTelefono(string telefono)
        {
            if (!_validationService.ValidarTelefono(telefono))
            {
                MensajeFormatoIncorrectoTelefono = GetLocalizedText("TelefonoError");
                return false;
            }
            MensajeFormatoIncorrectoTelefono = string.Empty;
            return true;
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, so with both a bad name and a bad
        /// email both messages appear at once instead of only the first.
        /// </summary>
        private bool DatosFormatoValido()
        {
            bool correcto = true;
            if (!ValidarNombrePersona(Nombre))
            {
                correcto = false;
            }
            if (!ValidarTelefono(Telefono))
            {
                correcto = false;
            }
            if (!ValidarEmail(Email))
            {
                correcto = false;
            }
            if (!ValidarDniYLetra(NumeroDocumento))
            {
                correcto = false;
            }
            return correcto;
        }
        /// <summary>
        /// Passes the four current field values, in the same order as the form, to CrearProceso.
        /// </summary>
        private async Task EnviarDatosAndPedirClaveSms()
        {
            await _onboardingManager.CrearProceso(Nombre, Telefono, Email, NumeroDocumento);
        }

        /// <summary>
        /// Only emptiness and acceptance are checked here; format validation waits until the
        /// command executes, so Continue can be enabled with badly formatted input.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return (!string.IsNullOrEmpty(NumeroDocumento) && !string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(Telefono) && !string.IsNullOrEmpty(Nombre) && CondicionesAceptadas);
        }

        #endregion

        #region CERRAR_COMMAND
        private IMvxAsyncCommand _cerrarCommand;

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); },
                () => { return CanExecuteCerrarCommand(); }));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // RequestNavigateToHomePublica returns nothing to await, so only a synchronous
                // exception reaches the catch.
                RequestNavigateToHomePublica(false);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
        #endregion

        #region NAVIGATION_BACK_COMMAND
        private IMvxAsyncCommand navigationBackCommand;

        public IMvxAsyncCommand NavigationBackCommand => navigationBackCommand ?? (navigationBackCommand = new MvxAsyncCommand(async () => { await ExecuteNavigationBackCommand(); },
                () => { return CanExecuteNavigationBackCommand(); }));

        private async Task ExecuteNavigationBackCommand()
        {
            try
            {
                // Closes this view model through the navigation service, returning to whatever
                // screen is below it.
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteNavigationBackCommand()
        {
            return true;
        }
        #endregion

        #region SHOW_MENSAJE_ESTAS_SEGURO_COMMAND

        private IMvxAsyncCommand showMensajeEstasSeguroCommand;

        /// <summary>
        /// Built without a CanExecute delegate, so the command is always enabled.
        /// </summary>
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ?? (showMensajeEstasSeguroCommand = new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand));

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            try
            {
            // Shows a confirmation dialog built from four shared localized texts; nothing happens
            // unless the user confirms.
            var confirmado = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
            if (confirmado)
            {
                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                // The state is read before CancelarProceso so that the document number for the
                // audit event is captured while the process still exists.
                EstadoOnboarding estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                var _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
                // Cancels the process before leaving for the public home screen.
                await _onBoardingManager.CancelarProceso();
                RequestNavigateToHomePublica(false);
                // The audit event's task is not awaited and is handed to LogExceptions; the
                // null-conditional chain passes a null document number when there is no state or
                // contact.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_Cancelado, "", estado?.Contacto?.NumeroDocumento).LogExceptions();
            }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        #endregion

        #region AYUDA_COMMAND

        private IMvxAsyncCommand _ayudaCommand;

        /// <summary>
        /// Built without a CanExecute delegate, so help is always available.
        /// </summary>
        public IMvxAsyncCommand AyudaCommand => _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(async () => { await ExecuteAyudaCommand(); }));

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                // Opens the help screen on top of this one, leaving the form's current values in
                // place.
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        #endregion
    }
}
