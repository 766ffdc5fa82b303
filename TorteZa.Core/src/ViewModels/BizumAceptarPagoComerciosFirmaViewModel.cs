/*
 * Drives the signing step for accepting a merchant payment. Initialize checks the user's phone,
 * shows where the SMS goes and starts the operation through IRequestToPayManager. That start
 * either opens the error screen or builds a FirmaIdentidadViewModel and wires this class's sign
 * and resend-SMS commands into it. Signing calls Firma.Firmar and then finalizes the operation,
 * which leads to the confirmation or error screen; a FirmaIdentidadException finalizes with its
 * error data instead. The start response kept in responseIniciar supplies the operation id for
 * those finalize calls, so the start must succeed before signing. A confirmed cancellation
 * finalizes with a manual-cancel code before closing the wizard.
 */
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using BancaMovil = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the signing screen. The reference, concept, amount, IBAN, end-to-end id and payer
    /// name feed the start call, while Titulo, Fecha, Hora and Mensaje are only copied on to the
    /// confirmation screen.
    /// </summary>
    public class BizumAceptarPagoComerciosFirmaViewModelArgs
    {
        public AmountViewModel Importe { get; set; }
        public string Concepto { get; set; }
        public string Titulo { get; set; }
        public string Fecha { get; set; }
        public string Hora { get; set; }
        public string Mensaje { get; set; }
        public string NombreOrdenante { get; set; }
        public string CuentaIban { get; set; }
        public string IdReferencia { get; set; }
        public string IdTransaccionExtremoAExtremo { get; set; }
    }

    public class BizumAceptarPagoComerciosFirmaViewModel : BaseReturnableWizardViewModel<BizumAceptarPagoComerciosFirmaViewModelArgs>
    {
        /// <summary>
        /// Result of the start call, set in InicializarOperacion. Both finalize paths read its
        /// IdOperacion, so it must be set before the sign command runs.
        /// </summary>
        private BancaMovil.IniciarOperacionResponse responseIniciar;

        private string _instrucciones;
        private FirmaIdentidadViewModel _Firma;
        private IMvxAsyncCommand _firmarCommand;
        private bool claveSMSVisible;
        private IMvxAsyncCommand visualizarClaveSMSCommand;
        private bool _ClaveFirmaVisible;
        private IMvxAsyncCommand _VisualizarClaveFirmaCommand;
        private IMvxAsyncCommand _solicitarNuevoSmsCommand;
        private IMvxAsyncCommand _CancelarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public BizumAceptarPagoComerciosFirmaViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The lifted comparison is false when the user, the phone or its length is null,
                // so a missing phone throws just like one shorter than nine characters.
                if (!(App.Usuario?.Telefono?.Length >= 9))
                {
                    throw new ArgumentException("El teléfono no tiene longitud correcta");
                }
                // Only the last three digits are shown. For a phone of 123456789, Length - 3 is 6
                // and Substring(6, 3) gives 789, which fills the localized EnvioSmsA template.
                Instrucciones = string.Format(GetLocalizedText("EnvioSmsA"), App.Usuario.Telefono.Substring(App.Usuario.Telefono.Length - 3, 3));
                //Autorizar firma
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a failure here passes true to HandleTalvotixError,
                // because without a started operation the screen cannot sign.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private async Task InicializarOperacion()
        {
            // Starts the acceptance with the reference, concept, amount converted to decimal,
            // IBAN, end-to-end transaction id and payer name, in that order. Any exception raised
            // here reaches the catch in Initialize.
            responseIniciar = await Mvx.IoCProvider.Resolve<IRequestToPayManager>().IniciarAceptacionPagoEnComercioOnLine(
                InputParameter.IdReferencia,
                InputParameter.Concepto,
                Convert.ToDecimal(InputParameter.Importe.AmountValue),
                InputParameter.CuentaIban,
                InputParameter.IdTransaccionExtremoAExtremo,
                InputParameter.NombreOrdenante);

            // On a reported error the error screen gets only the payer name, and Firma is left
            // unset.
            if (responseIniciar.Error)
            {
                var request = new BizumAceptarPagoComerciosErrorViewModelArgs()
                {
                    NombreOrdenante = InputParameter?.NombreOrdenante
                };
                await _navigationService.Navigate<BizumAceptarPagoComerciosErrorViewModel, BizumAceptarPagoComerciosErrorViewModelArgs>(request);
            }
            else
            {
                // Copies the start response into the model that
                // FirmaIdentidadViewModel.GetInstance takes; Error is always false on this branch.
                var operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                    IdOperacion = responseIniciar.IdOperacion
                };
                Firma = FirmaIdentidadViewModel.GetInstance(
                    operacionFirmaIniciar,
                    GetLocalizedText("Continuar"),
                    GetLocalizedText("Firma"));
                // The signing view model's actions are routed back to this class, so signing and
                // SMS resend run through ExecuteFirmarCommand and ExecuteSolicitarNuevoSmsCommand.
                // Both are assigned before InicializarFirma runs.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = SolicitarNuevoSmsCommand;
                await Firma.InicializarFirma();
            }
        }

        public string Instrucciones
        {
            get { return _instrucciones; }
            set
            {
                SetProperty(ref _instrucciones, value);
            }
        }
        public FirmaIdentidadViewModel Firma
        {
            get { return _Firma; }
            set
            {
                SetProperty(ref _Firma, value);
            }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result leaves the screen where it is and only clears IsBusy.
                OperacionFirmaFinalizar result = await Firma.Firmar();
                if (result != null)
                {
                    await OnFinalizarFirmarOk(result);
                }
            }
            catch (FirmaIdentidadException firmaIdentidadException)
            {
                // Builds the same finalize request as OnFinalizarFirmarOk, but from the
                // OperacionFirmaFinalizar carried by the exception. The finalize call is handed to
                // Firma.OnFinalizarFirmarError as a delegate, together with Title, rather than
                // being called here.
                IRequestToPayManager _requestToPayManager = Mvx.IoCProvider.Resolve<IRequestToPayManager>();
                var request = new BancaMovil.FinalizarOperacionRequest
                {
                    ErrorCode = firmaIdentidadException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaIdentidadException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = firmaIdentidadException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaIdentidadException.OperacionFirmaFinalizar.FirmaToken
                };
                await Firma.OnFinalizarFirmarError(async () => await _requestToPayManager.FinalizarAceptacionPagoEnComercioOnLine(request), Title);
                // The finally block still resets IsBusy after this return.
                return;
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
        /// <summary>
        /// Firma stays null when the start call threw or returned Error, so in those cases the sign
        /// command stays disabled.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Finalizes a completed signature with the token, second factor and error fields from
        /// Firma, using the operation id from responseIniciar. The service's EstadoFirma, not the
        /// signature result, chooses the next screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IRequestToPayManager _requestToPayManager = Mvx.IoCProvider.Resolve<IRequestToPayManager>();
                var request = new BancaMovil.FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var confirmacioOperacion = await _requestToPayManager.FinalizarAceptacionPagoEnComercioOnLine(request);

                // On Aceptado the confirmation gets the displayed fields from the input. Its IBAN
                // comes from PerfilBizum instead (null when CuentaUsuario is null), and its
                // operation id from the start response.
                if (confirmacioOperacion.EstadoFirma == BancaMovil.EstadoFirma.Aceptado)
                {
                    var requestConfirmacion = new BizumAceptarPagoComerciosConfirmacionViewModelArgs
                    {
                        Titulo = InputParameter.Titulo,
                        Importe = InputParameter.Importe,
                        Concepto = InputParameter.Concepto,
                        Hora = InputParameter.Hora,
                        Fecha = InputParameter.Fecha,
                        Mensaje = InputParameter.Mensaje,
                        NombreOrdenante = InputParameter.NombreOrdenante,
                        CuentaIban = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                        IdReferencia = InputParameter.IdReferencia,
                        IdOperacion = responseIniciar.IdOperacion,
                    };

                    await _navigationService.Navigate<BizumAceptarPagoComerciosConfirmacionViewModel, BizumAceptarPagoComerciosConfirmacionViewModelArgs>(requestConfirmacion);
                }
                else
                {
                    // Any other state opens the error screen with the payer name and the service
                    // message.
                    var request2 = new BizumAceptarPagoComerciosErrorViewModelArgs()
                    {
                        NombreOrdenante = InputParameter?.NombreOrdenante,
                        MensajeError = confirmacioOperacion.Mensaje
                    };
                    await _navigationService.Navigate<BizumAceptarPagoComerciosErrorViewModel, BizumAceptarPagoComerciosErrorViewModelArgs>(request2);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                return;
            }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }
        public IMvxAsyncCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxAsyncCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        private async Task ExecuteVisualizarClaveSMSCommand()
        {
            // Each run flips the flag, so two runs restore the original visibility.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return _ClaveFirmaVisible; }
            set
            {
                SetProperty(ref _ClaveFirmaVisible, value);
            }
        }
        public IMvxAsyncCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return _VisualizarClaveFirmaCommand ?? (_VisualizarClaveFirmaCommand = new MvxAsyncCommand(async () => await ExecuteVisualizarClaveFirmaCommand()));
            }
        }

        private async Task ExecuteVisualizarClaveFirmaCommand()
        {
            try
            {
                ClaveFirmaVisible = !ClaveFirmaVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand SolicitarNuevoSmsCommand
        {
            get
            {
                return _solicitarNuevoSmsCommand ?? (_solicitarNuevoSmsCommand = new MvxAsyncCommand(ExecuteSolicitarNuevoSmsCommand));
            }
        }

        private async Task ExecuteSolicitarNuevoSmsCommand()
        {
            try
            {
                IsBusy = true;
                IsBusy = true;
                await Task.Delay(100);
                await Firma.ReenviarSMS();
                // The previous code is cleared after a resend so the user enters the new one.
                Firma.ClaveSms = string.Empty;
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

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), CanExecuteCancelarCommand));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancel defers to the base class's back navigation; its exceptions go to
                // HandleTalvotixError.
                await OnBackNavigation();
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

        public override async Task<bool> OnCancelRequested()
        {
            // Asks with the shared wizard cancel texts; declining returns false and keeps the
            // screen.
            bool confirmed = await this.RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));

           if (confirmed)
            {
                // Si tenemos una operación iniciada y el usuario cancela manualmente, llamar a finalizar con el código de cancelación manual
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    // The finalize uses the id held by Firma plus the manual-cancel code. Any
                    // exception from it is ignored, so the wizard still closes.
                    try
                    {
                        var operacionFirmaFinalizarCancelada = new OperacionFirmaFinalizar
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        var requestMngr = Mvx.IoCProvider.Resolve<IRequestToPayManager>();
                        await requestMngr.FinalizarAceptacionPagoEnComercioOnLine(operacionFirmaFinalizarCancelada.ToServiceRequest());
                    }
                    catch { }
                }
                // Returns whether closing the wizard succeeded.
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            return false;
        }
    }
}
