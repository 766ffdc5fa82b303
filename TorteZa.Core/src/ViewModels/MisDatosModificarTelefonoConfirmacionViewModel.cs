/*
 * These view models drive a mobile-number change wizard. A detail screen shows the old and new
 * numbers and passes them on to a signature step. A confirmation screen can fetch a receipt PDF by
 * operation id, open a summary, or return to the root view. An error screen offers to reopen the
 * personal-data view or return to the root. Every command is created on first read and cached, and
 * every command body sends exceptions to the shared error handler with false. Each Initialize
 * sends its exceptions there with true.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The operation id travels as a string and is turned into a Guid only when the receipt is
    /// requested. The type field decides which receipt call is made.
    /// </summary>
    public class MisDatosModificarTelefonoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Must hold a valid Guid string. A null value makes the Guid constructor throw
        /// ArgumentNullException, and a malformed value makes it throw FormatException. In both
        /// cases the receipt command's catch handles the exception.
        /// </summary>
        public string IdOperacion { get; set; }
        public string TelefonoAntiguo { get; set; }
        public string TelefonoNuevo { get; set; }
        /// <summary>
        /// Only Alta selects the registration receipt. Every other value, including the enum
        /// default, selects the modification receipt.
        /// </summary>
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoOperacionTelefono TipoOperacion { get; set; }
    }

    public class MisDatosModificarTelefonoConfirmacionViewModel : BaseReturnableWizardViewModel<MisDatosModificarTelefonoConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _DescargarDocumentoCambioMovilCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        /// <summary>
        /// True here and on the error screen, false on the detail screen. The cancel and back
        /// overrides below send the user to the root instead of to an earlier wizard step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public MisDatosModificarTelefonoConfirmacionViewModel()
        {
        }

        /// <summary>
        /// base.Initialize is awaited outside the try, so its exceptions go straight to the caller
        /// instead of the error handler. IsBusy is cleared in finally even when the title lookup
        /// throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText(nameof(this.Title));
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

        #region COMMANDS
        #region GuardarJustificanteCommand

        /// <summary>
        /// The ?? assignment builds the command once and returns that same instance on later reads,
        /// so bindings keep one object. The final false disallows concurrent executions, so a
        /// second tap while a download is running does not start another one.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteGuardarJustificanteCommand();
                }
                , () =>
                {
                    return this.CanExecuteGuardarJustificanteCommand();
                }, false));
            }
        }

        /// <summary>
        /// Toggles IsBusyDocumento rather than IsBusy, which keeps the document indicator separate
        /// from the screen-wide one. The user manager and the document manager are resolved from
        /// the IoC container at call time, not held in fields.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;

                IUsuarioManager usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                // Parsed before the branch, so a null or bad id throws here and no receipt call is
                // made. When InputParameter is null, the ?. yields null and the constructor
                // throws, so the else branch below is never reached with a null argument.
                var idOperacion = new System.Guid(InputParameter?.IdOperacion);

                // The ?. makes this a lifted nullable comparison. It is true only when the
                // argument exists and the type is Alta.
                if (InputParameter?.TipoOperacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoOperacionTelefono.Alta)
                {
                    // Llamada al método de kore para descargar el justificante de contacto
                    var justificanteContacto = await usuarioManager.ObtenerJustificanteAltaTelefono(idOperacion);

                    // Covers both a null response and a response without a document. Either case
                    // shows the error alert instead of opening a file.
                    if (justificanteContacto?.Justificante != null)
                    {
                        // Descargamos el justificante
                        var justificante = justificanteContacto.Justificante;
                        // ddMMyyyy puts the local day, month and four-digit year together with no
                        // separators, so the name is the prefix, an underscore, eight digits, and
                        // ".pdf". Two receipts opened on the same day get the same name.
                        var fileName = $"JustificanteCambioMovil" + "_" + $"{DateTime.Now:ddMMyyyy}" + ".pdf";
                        IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        // The PDF content, the file name and a display title are handed to the
                        // document manager.
                        await documentManager.OpenPdf(justificante, fileName, "Justificante Cambio Móvil");
                    }
                    else
                    {
                        // Ha habido un error al descargar el pdf de cambio movil
                        await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    }
                }
                else
                {
                    // Llamada al método de kore para descargar el justificante de contacto
                    var justificanteContacto = await usuarioManager.ObtenerJustificanteModificacionTelefono(idOperacion);

                    // Same null check as the registration branch, applied to the modification
                    // receipt response.
                    if (justificanteContacto?.Justificante != null)
                    {
                        // Descargamos el justificante
                        var justificante = justificanteContacto.Justificante;
                        // Builds the same name and title as the registration branch, so the saved
                        // file does not show which of the two operations it belongs to.
                        var fileName = $"JustificanteCambioMovil" + "_" + $"{DateTime.Now:ddMMyyyy}" + ".pdf";
                        IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        await documentManager.OpenPdf(justificante, fileName, "Justificante Cambio Móvil");
                    }
                    else
                    {
                        // Ha habido un error al descargar el pdf de cambio movil
                        await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here pass false to HandleTalvotixError, unlike Initialize, which passes
                // true; the confirmation screen stays in place after a failed download.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Runs after success, after the alert, and after the error handler, so the
                // document indicator never stays on.
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always true, so availability depends only on the command's own concurrency flag.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        #endregion
        #region DescargarDocumentoCambioMovilCommand

        public IMvxAsyncCommand DescargarDocumentoCambioMovilCommand
        {
            get
            {
                // Built the same way as the other commands: lazily, cached, and without concurrent
                // runs.
                return _DescargarDocumentoCambioMovilCommand ?? (_DescargarDocumentoCambioMovilCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteDescargarDocumentoCambioMovilCommand();
                }
                , () =>
                {
                    return this.CanExecuteDescargarDocumentoCambioMovilCommand();
                }, false));
            }
        }

        private async Task ExecuteDescargarDocumentoCambioMovilCommand()
        {
            try
            {
                IsBusyDocumento = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarDocumentoCambioMovilCommand()
        {
            return true;
        }
        #endregion
        #region VerResumenCommand

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                // Cached the same way. Navigation starts only when the binding executes it.
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteVerResumenCommand();
                }
                , () =>
                {
                    return this.CanExecuteVerResumenCommand();
                }, false));
            }
        }

        /// <summary>
        /// Unlike the download command, this dereferences InputParameter without a null check, so a
        /// missing argument throws and goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Only the two numbers and the operation id are copied. TipoOperacion is not
                // passed to the summary screen.
                var args = new MisDatosModificarTelefonoResumenViewModelArgs
                {
                    TelefonoAntiguo = InputParameter.TelefonoAntiguo,
                    TelefonoNuevo = InputParameter.TelefonoNuevo,
                    IdOperacion = InputParameter.IdOperacion
                };

                // Pushes the summary view model forward, so this confirmation screen stays on the
                // stack underneath it.
                await _navigationService.Navigate<MisDatosModificarTelefonoResumenViewModel, MisDatosModificarTelefonoResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion
        #region VolverAInicioCommand

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteVolverAInicioCommand();
                }
                , () =>
                {
                    return this.CanExecuteVolverAInicioCommand();
                }, false));
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Returns to the root view through a presentation hint instead of navigating to a
                // new view model. Cancel and back on this screen use the same path.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion
        #endregion

        #region EVENTS

        #region OnCancelRequested

        /// <summary>
        /// Awaits the root return and then reports true. The command catches its own exceptions, so
        /// true is returned even when the presentation change fails.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();

            return true;
        }

        #endregion

        #region OnBackNavigation

        /// <summary>
        /// Back also goes to the root, so after confirmation the user cannot step back into the
        /// detail or signature screens.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }

        #endregion

        #endregion
    }
    /// <summary>
    /// Carries only the two numbers. Unlike the other argument classes here, it does not derive
    /// from BaseViewModelArgs.
    /// </summary>
    public class MisDatosModificarTelefonoDetalleViewModelArgs
    {
        public string TelefonoAntiguo { get; set; }
        public string TelefonoNuevo { get; set; }
    }

    public class MisDatosModificarTelefonoDetalleViewModel : BaseReturnableWizardViewModel<MisDatosModificarTelefonoDetalleViewModelArgs>
    {
        private string _TelefonoAntiguo;
        /// <summary>
        /// The setter is private, so only Initialize fills the field. SetProperty raises a change
        /// notification only when the value actually changes.
        /// </summary>
        public string TelefonoAntiguo
        {
            get { return _TelefonoAntiguo; }
            private set { this.SetProperty(ref _TelefonoAntiguo, value); }
        }

        private string _TelefonoNuevo;
        public string TelefonoNuevo
        {
            get { return _TelefonoNuevo; }
            private set { this.SetProperty(ref _TelefonoNuevo, value); }
        }

        private IMvxAsyncCommand _AceptarCommand;
        private IMvxAsyncCommand _CancelarCommand;

        /// <summary>
        /// False here, unlike the confirmation and error screens. This screen does not override
        /// cancel or back, so the base class handles both.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public MisDatosModificarTelefonoDetalleViewModel()
        {
        }

        /// <summary>
        /// Copies both numbers out of the argument. If the argument is null, the ?. leaves both
        /// properties null and nothing is thrown.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText(nameof(this.Title));
                TelefonoNuevo = InputParameter?.TelefonoNuevo;
                TelefonoAntiguo = InputParameter?.TelefonoAntiguo;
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

        #region AceptarCommand

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // Cached command with concurrency disabled, so a double tap cannot push the
                // signature screen twice.
                return _AceptarCommand ?? (_AceptarCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteAceptarCommand();
                }
                , () =>
                {
                    return this.CanExecuteAceptarCommand();
                }, false));
            }
        }

        /// <summary>
        /// Sends the numbers now held in the properties, not the original argument, to the
        /// signature step. No operation id or type exists at this point.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // IsBusy stays set until the navigation call finishes or fails, and then finally
                // clears it.
                IsBusy = true;
                var args = new MisDatosModificarTelefonoFirmaViewModelArgs
                {
                    TelefonoAntiguo = TelefonoAntiguo,
                    TelefonoNuevo = TelefonoNuevo
                };
                await _navigationService.Navigate<MisDatosModificarTelefonoFirmaViewModel, MisDatosModificarTelefonoFirmaViewModelArgs>(args);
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

        private bool CanExecuteAceptarCommand()
        {
            return true;
        }
        #endregion
        #region CancelarCommand

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteCancelarCommand();
                }
                , () =>
                {
                    return this.CanExecuteCancelarCommand();
                }, false));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // The same root return used by the confirmation and error screens, with the same
                // hint argument.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion
    }
    /// <summary>
    /// Declares no members, so this screen receives no data through its argument.
    /// </summary>
    public class MisDatosModificarTelefonoErrorViewModelArgs : BaseViewModelArgs
    {
    }
    /// <summary>
    /// Like the confirmation screen, it is a non-returnable checkpoint whose cancel and back both
    /// lead to the root.
    /// </summary>
    public class MisDatosModificarTelefonoErrorViewModel : BaseReturnableWizardViewModel<MisDatosModificarTelefonoErrorViewModelArgs>
    {
        private IMvxAsyncCommand _IniciarEdicionCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public MisDatosModificarTelefonoErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText(nameof(this.Title));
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

        #region IniciarEdicionCommand

        public IMvxAsyncCommand IniciarEdicionCommand
        {
            get
            {
                return _IniciarEdicionCommand ?? (_IniciarEdicionCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteIniciarEdicionCommand();
                }
                , () =>
                {
                    return this.CanExecuteIniciarEdicionCommand();
                }, false));
            }
        }

        /// <summary>
        /// Navigates to the personal-data view model without arguments, pushing it forward rather
        /// than returning to the root.
        /// </summary>
        private async Task ExecuteIniciarEdicionCommand()
        {
            try
            {
                // This navigation has no argument type parameter, so nothing from the failed
                // change is passed along.
                await _navigationService.Navigate<MisDatosViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteIniciarEdicionCommand()
        {
            return true;
        }
        #endregion
        #region VolverAInicioCommand

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // Separate from the confirmation screen's field of the same name. Each view model
                // caches its own command.
                return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                async () =>
                {
                    await this.ExecuteVolverAInicioCommand();
                }
                , () =>
                {
                    return this.CanExecuteVolverAInicioCommand();
                }, false));
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // The same hint as the other screens, so every exit from this wizard reaches the
                // same root view.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion

        #region EVENTS

        #region OnCancelRequested
        /// <summary>
        /// Reports true once the root return has been awaited, as on the confirmation screen.
        /// Failures are handled inside the command.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();

            return true;
        }
        #endregion

        #region OnBackNavigation
        /// <summary>
        /// Back leads to the root, so the user cannot return from the error screen to the screen
        /// that failed.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
        #endregion

        #endregion
    }
    /// <summary>
    /// Built by the detail screen's accept command from its two properties. It carries no operation
    /// id.
    /// </summary>
    public class MisDatosModificarTelefonoFirmaViewModelArgs : BaseViewModelArgs
    {
        public string TelefonoAntiguo { get; set; }
        public string TelefonoNuevo { get; set; }
    }
}
