/*
 * Drives the SMS validation step of direct registration. Initialize creates the onboarding process
 * with the card PIN from the PIN step, fills in the sending notice with the current user's phone
 * number and tracks analytics step 3. The ClaveSms setter enables Accept once a code is typed.
 * Accept logs an audit event and asks the manager to validate the code: success moves to the
 * precontractual documentation step, failure shows an alert. Requesting a new SMS first clears the
 * code already typed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the PIN typed on the previous step; Flat comes from BaseViewModelArgs.
    /// </summary>
    public class AltaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs : BaseViewModelArgs
    {
        public string PinTarjeta { get; set; }
    }
    public class AltaTalvotixDirectoValidarFormularioDatosClienteViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoValidarFormularioDatosClienteViewModelArgs>
    {
        private string _claveSms = string.Empty;
        private string _teVamosAEnviar = string.Empty;

        private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxAsyncCommand _solicitarNuevoSmsCommand;

        public AltaTalvotixDirectoValidarFormularioDatosClienteViewModel() : base()
        {
            _altaTalvotixDirectoManager = Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
        }
        /// <summary>
        /// Returns false, like the PIN step, while the signing-key step returns true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Awaited before the notice text and analytics, so a failure here skips both and
                // goes to HandleTalvotixError; a null input parameter passes a null PIN.
                await _altaTalvotixDirectoManager.CrearProceso(InputParameter?.PinTarjeta);
                
                // A null App.Usuario leaves the phone placeholder empty, because string.Format
                // renders a null argument as empty text.
                TeVamosAEnviar = string.Format(GetLocalizedText("TeVamosAEnviar"), App.Usuario?.Telefono);

                AltaIBDValidarSMSFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Properties

        public string ClaveSms
        {
            get => _claveSms;
            set
            {
                // Re-queries Accept's CanExecute on every change, including the clearing done by
                // SolicitarNuevoSms.
                SetProperty(ref _claveSms, value);

                ((IMvxCommand)AceptarCommand).RaiseCanExecuteChanged();
            }
        }

        public string TeVamosAEnviar
        {
            get => _teVamosAEnviar;
            set => SetProperty(ref _teVamosAEnviar, value);
        }
        #endregion 
        #region Commands
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                _aceptarCommand = _aceptarCommand ??
                    new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteAceptarCommand();
                        },
                        () =>
                        {
                            return CanExecuteAceptarCommand();
                        });

                return _aceptarCommand;
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                // A null App.Usuario selects the direct-registration audit event; otherwise the
                // existing-client opening event is logged, without being awaited.
                if (App.Usuario == null)
                {
                    _ = Mvx.IoCProvider.Resolve<IEventoManager>()
                    .RegistrarEventoOnboarding(EventoAuditoriaEnum.ALTA_CLIENTE_IB_DIRECTO_DATOS_VALIDADOS_EN_CURSO,
                                               "", "00000", "").LogExceptions();
                }
                else
                {
                    _ = Mvx.IoCProvider.Resolve<IEventoManager>()
                   .RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.APERTURA_ISINCLIENTE_DATOS_VALIDADOS_EN_CURSO,
                                              "", "00000", "").LogExceptions();
                }

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdEstado obEstado = await _altaTalvotixDirectoManager.GetEstado();

                // The loading text switches to the slow-loading message before validation, which
                // runs while IsBusy is true.
                CargandoStr = GetLocalizedText("CargandoLento");

                // True moves on to the precontractual documentation; false keeps the user on this
                // step with an alert.
                if (await _altaTalvotixDirectoManager.ValidarCodigoSMSCrearProceso(ClaveSms))
                {
                    await _navigationService.Navigate<AltaTalvotixDirectoDocumentacionPrecontractualesViewModel>();
                }
                else
                {
                    // The alert is not awaited, so the finally block clears IsBusy while the
                    // dialog is still showing.
                    _ = _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeValidacionSMS"), GetLocalizedSharedText("TituloValidacionSMS"), "OK");
                }


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            // Any non-empty code enables Accept; its length and format are checked only by
            // ValidarCodigoSMSCrearProceso.
            return !string.IsNullOrEmpty(ClaveSms);
        }

        public IMvxAsyncCommand SolicitarNuevoSmsCommand
        {
            get
            {
                _solicitarNuevoSmsCommand = _solicitarNuevoSmsCommand ??
                    new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteSolicitarNuevoSmsCommand();
                        },
                        () =>
                        {
                            return CanExecuteSolicitarNuevoSmsCommand();
                        });

                return _solicitarNuevoSmsCommand;
            }
        }

        private async Task ExecuteSolicitarNuevoSmsCommand()
        {
            try
            {
                IsBusy = true;
                // Clearing through the property re-queries Accept, which stays disabled until a
                // new code is typed.
                ClaveSms = string.Empty;
                // The request runs while IsBusy is true; failures go to the shared handler and
                // leave the cleared field empty.
                await _altaTalvotixDirectoManager.SolicitarNuevoSMSCrearProceso();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSolicitarNuevoSmsCommand()
        {
            // Always true, so a new code can be requested at any time.
            return true;
        }

        #region VisualizarClaveSmSCommand
        private IMvxCommand visualizarClaveSmSCommand;

        public IMvxCommand VisualizarClaveSmSCommand
        {
            get
            {
                visualizarClaveSmSCommand = visualizarClaveSmSCommand
                    ?? new MvxCommand(ExecuteVisualizarClaveSmSCommand);

                return visualizarClaveSmSCommand;
            }
        }

        private bool claveSmSVisible;
        public bool ClaveSmSVisible
        {
            get { return claveSmSVisible; }
            set { SetProperty(ref claveSmSVisible, value); }
        }

        private void ExecuteVisualizarClaveSmSCommand()
        {
            // Switches between showing and masking the SMS code.
            ClaveSmSVisible = !ClaveSmSVisible;
        }
        #endregion

        #endregion
        #region PRIVATE
        public override async Task OnBackNavigation()
        {
            // When the exit is confirmed, the stack is popped to its root, abandoning the process
            // created in Initialize on the client side.
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"),
                                                                     GetLocalizedSharedText("EstasSeguro"),
                                                                     GetLocalizedSharedText("Salir"),
                                                                     GetLocalizedSharedText("Cancelar")))
            {
                await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
            }
        }

        #endregion

        #region Analytics
        private void AltaIBDValidarSMSFlat()
        {
            // Records wizard step 3 with event 3. A null Flat gives the event an empty transaction
            // ID.
            TrackState(new DataLayerBuilder()
                .WithSubsections("talvotix directo", "alta", "3 validar sms", "", "", "")
                .WithProcessType("talvotix directo")
                .WithProcessName("alta")
                .WithProductName("talvotix directo")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStep("3")
                .WithProcessStatus("en curso")
                .WithEvent(3, InputParameter?.Flat?.TransactionId ?? "")
                .Build());
        }
        #endregion
    }
}
