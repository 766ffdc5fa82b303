/*
 * Runs the step that marks a saved agenda account as a trusted account, using an identity
 * signature. Initialize builds a modification request from the input account with
 * TipoBeneficiario.CuentaConfianza and asks the agenda transfers manager to start the operation.
 * If the start succeeds, it builds a FirmaIdentidadViewModel from the returned message and
 * signature URL and hands it this view model's sign and resend-SMS commands. Signing returns
 * finish data that goes back to the manager. A successful finish opens the confirmation page with
 * the receipt reference, and an error flag opens the error page. Firma is the shared state: it
 * stays null until a start succeeds, and the sign command stays disabled until then.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasMarcarConfianzaFirmaViewModel : BaseReturnableWizardViewModel<AgendaCuentasMarcarConfianzaFirmaViewModelArgs>
    {
        /// <summary>
        /// Stays null when the start call reports an error or throws, which keeps FirmarCommand
        /// unable to execute.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        /// <summary>
        /// Base initialization runs before IsBusy is set. Any exception from starting the operation
        /// goes to HandleTalvotixError with true, and IsBusy is cleared on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText("Title");

                await InicializarOperacion();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected override bool IsNonReturnableCheckpoint
        {
            get => false;
        }

        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// SetProperty notifies bound views when the widget changes. InicializarOperacion assigns
        /// it only after a start response without an error.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        #region Firmar
        IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created on first read and then cached. The view binding and Firma.FirmarCommand
        /// therefore share one instance, and its can-execute check reads Firma each time it is
        /// evaluated.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand
                   ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                                                       () => CanExecuteFirmarCommand()));
        }

        /// <summary>
        /// When Firmar returns null, nothing is finished and the user stays on this page with
        /// IsBusy cleared.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            OperacionFirmaFinalizar operacionFirmaFinalizar;
            try
            {
                IsBusy = true;
                operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null) await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException fex)
            {
                // A signature failure still carries the operation data, so the modification is
                // finished through the manager inside the signature view model's error handling
                // instead of going to HandleTalvotixError.
                _log.LogDebug("Error firmando " + fex.Message);

                // Resolved before the callback so the lambda captures it; the callback turns the
                // operation data carried by the exception into the service request.
                IAgendaTransferenciasManager agendaTransfManager = Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>();

                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await agendaTransfManager.FinalizarOperacionModificacionBeneficiario(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, Title);
                // The return still runs the finally block, so IsBusy is cleared on this path as
                // well.
                return;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// False until InicializarOperacion has built Firma; after that the widget's own check
        /// decides.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Copies the account fields from InputParameter.Cuenta into the start request and tags the
        /// beneficiary as a trusted account.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IniciarOperacionModificacionBeneficiarioRequest request = new IniciarOperacionModificacionBeneficiarioRequest
            {
                BIC = InputParameter.Cuenta.Bic,
                Alias = InputParameter.Cuenta.Alias,
                CuentaDestino = InputParameter.Cuenta.NumeroCuenta,
                IBAN = InputParameter.Cuenta.IBAN,
                CodigoPais = InputParameter.Cuenta.CodigoPais,
                Destinatario = InputParameter.Cuenta.NombreBeneficiario,
                Domicilio = InputParameter.Cuenta.Domicilio,
                EsIban = InputParameter.Cuenta.EsIban,
                EsIbanSepa = InputParameter.Cuenta.EsIbanSepa,
                Pais = InputParameter.Cuenta.Pais,
                Poblacion = InputParameter?.Cuenta.Poblacion,
                Id = InputParameter?.Cuenta.Id ?? 0,
                TipoBeneficiario = TipoBeneficiario.CuentaConfianza
            };

            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciarModificacion = await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().IniciarOperacionModificacionBeneficiario(request);

            // After navigating to the error screen the method returns; the signature widget is
            // only built from a successful response.
            if(responseIniciarModificacion.Error)
            {
                await _navigationService.Navigate<AgendaCuentasMarcarConfianzaErrorViewModel>();
                return;
            }

            // Only Error, Mensaje and UrlFirma are passed on, and Error is always false here
            // because of the check above.
            var requestFirmaResponse = new OperacionFirmaIniciar
            {
                Error = responseIniciarModificacion.Error,
                Mensaje = responseIniciarModificacion.Mensaje,
                UrlFirma = responseIniciarModificacion.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(requestFirmaResponse, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The widget's buttons execute these two commands, so signing and resending come back
            // to ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            // Runs last, after both commands are attached to the widget.
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // A response with Error set goes to the error page; an exception instead goes to
                // HandleTalvotixError and the user stays on this page.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response.FinalizarOperacionModificacionBeneficiarioResponse response = await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().FinalizarOperacionModificacionBeneficiario(operacionFirmaFinalizar.ToServiceRequest());

                if (!response.Error)
                {
                    // The confirmation page gets the same account that was modified, plus the
                    // receipt reference returned by the finish call.
                    AgendaCuentasMarcarConfianzaConfirmacionViewModelArgs viewModelArgs = new AgendaCuentasMarcarConfianzaConfirmacionViewModelArgs
                    {
                        Cuenta = InputParameter?.Cuenta,
                        CodigoReferenciaJustificante = response.CodigoReferenciaJustificante
                    };

                    await _navigationService.Navigate<AgendaCuentasMarcarConfianzaConfirmacionViewModel, AgendaCuentasMarcarConfianzaConfirmacionViewModelArgs>(viewModelArgs);
                }
                else
                {
                    await _navigationService.Navigate<AgendaCuentasMarcarConfianzaErrorViewModel>();
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }
        #endregion

        #region ShowPassword
        private IMvxCommand visualizarClaveFirmaCommand;
        /// <summary>
        /// Built without a can-execute check, so the toggle is always enabled and flips the flag on
        /// each run.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Both visibility flags start false and change only through the two toggle commands.
        /// </summary>
        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get
            {
                return claveFirmaVisible;
            }
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get
            {
                return claveSMSVisible;
            }
            set => SetProperty(ref claveSMSVisible, value);
        }
        #endregion

        #region ReenviarSMS
        IMvxAsyncCommand _reenviarSMSCommand;
        /// <summary>
        /// Cached the same way as FirmarCommand, so the instance given to Firma is the one bound
        /// here.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get => _reenviarSMSCommand
                   ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(),
                                                       () => CanExecuteReenviarSMSCommand()));
        }

        /// <summary>
        /// Sets IsBusy, waits 100 ms, then asks Firma to resend the SMS. Errors go to
        /// HandleTalvotixError with false, and IsBusy is cleared in finally.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);

                await Firma.ReenviarSMS();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always true, so the command reports itself executable even before Firma exists.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        #endregion
    }
}
