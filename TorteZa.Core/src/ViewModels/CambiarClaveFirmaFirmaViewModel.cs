/*
 * Last input step of the signature-key change, where the user enters the SMS code and signs. The
 * new and current keys arrive in CambiarClaveFirmaFirmaViewModelArgs. FirmarCommand sends the new
 * key with the SMS code, and ReenviarSMSCommand repeats the start request with the current key.
 * Either one goes to CambiarClaveFirmaErrorViewModel when the response is flagged Rejected. A
 * successful signature opens CambiarClaveFirmaConfirmacionViewModel and records analytics.
 * Cancelling asks the user for confirmation before closing the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Messages;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveFirmaFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// New key. Only FirmarCommand sends it.
        /// </summary>
        public string ClaveNueva { get; set; }
        /// <summary>
        /// Current key. Only ReenviarSMSCommand sends it.
        /// </summary>
        public string ClaveActual { get; set; }
    }

    public class CambiarClaveFirmaFirmaViewModel : BaseReturnableWizardViewModel<CambiarClaveFirmaFirmaViewModelArgs>
    {
        private string _ClaveSMS;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxAsyncCommand reenviarSMSCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveSMSVisible;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public CambiarClaveFirmaFirmaViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Every change re-evaluates FirmarCommand, so the sign button turns on as soon as the
        /// field holds any text.
        /// </summary>
        public string ClaveSMS
        {
            get => _ClaveSMS;
            set
            {
                SetProperty(ref _ClaveSMS, value);
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
            async () => await ExecuteFirmarCommand(),
            () => CanExecuteFirmarCommand()
        ));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                FinalizarCambioClaveFirmaRequest cancelarClaveFirmaReq = new FinalizarCambioClaveFirmaRequest()
                {
                    Usuario = App.Usuario.CodigoUsuario,
                    CodigoSms = ClaveSMS,
                    NuevaClaveFirma = InputParameter?.ClaveNueva
                };

                var respuesta = await Mvx.IoCProvider.Resolve<IUsuarioManager>().FinalizarCambioClaveFirma(cancelarClaveFirmaReq);

                // A rejection is a response flag, not an exception. It goes to the error screen
                // and skips the confirmation, analytics and position update.
                if (respuesta.Rejected == true)
                {
                    await _navigationService.Navigate<CambiarClaveFirmaErrorViewModel>();
                    return;
                }

                // The confirmation is requested first; the analytics call and SetPosition run only
                // after this navigation completes.
                await _navigationService.Navigate<CambiarClaveFirmaConfirmacionViewModel>();

                RegistrarFirmaOk();

                _welremexService.SetPosition(WelremexConstants.CambioClaveFirma);
            }
            catch (Exception ex)
            {
                // navigateBack: false keeps the user on this step so the code can be retyped or
                // requested again. The failure is then sent to analytics with the exception type
                // and message.
                await HandleTalvotixError(ex, navigateBack: false);

                RegistrarError(ex);
            }
            finally
            {
                IsBusy = false;
            }

        }

        /// <summary>
        /// Only checks for a non-empty value; no length or format check happens here.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return !String.IsNullOrEmpty(ClaveSMS);
        }

        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));

        /// <summary>
        /// Calls IniciarCambioClaveFirma again with the user code and the current key. On success
        /// nothing on this screen changes, so the typed code and its visibility stay as they are.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                IniciarCambioClaveFirmaRequest cancelarClaveFirmaReq = new IniciarCambioClaveFirmaRequest()
                {
                    Usuario = App.Usuario.CodigoUsuario,
                    ClaveFirma = InputParameter?.ClaveActual
                };

                var respuesta = await Mvx.IoCProvider.Resolve<IUsuarioManager>().IniciarCambioClaveFirma(cancelarClaveFirmaReq);

                if (respuesta.Rejected == true)
                {
                    await _navigationService.Navigate<CambiarClaveFirmaErrorViewModel>();
                    return;
                }              
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }

            finally
            {
                IsBusy = false;
            }
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Flips ClaveSMSVisible on each call; the bound view decides how the code is shown.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        // cancelar sin volver atrás

        public override async Task<bool> OnCancelRequested()
        {
            // The && short-circuits, so the wizard is closed only after the user confirms. The
            // result is true only if the presentation change also reports success.
            return await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"),
                                                           GetLocalizedSharedText("WizardCancelTitle"),
                                                           GetLocalizedSharedText("WizardCancelYes"),
                                                           GetLocalizedSharedText("WizardCancelNo"))
                && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        /// <summary>
        /// Returns null. This step's analytics are built in RegistrarFirmaOk and RegistrarError
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Adobe

        /// <summary>
        /// Success state: step 2 marked completado, with event 13 carrying the transaction id. The
        /// Flat values are read null-safely, so a missing InputParameter passes nulls to the
        /// builder rather than throwing.
        /// </summary>
        private void RegistrarFirmaOk()
        {
            var metodo = new DataLayerBuilder()
                .WithSubsections("claves", "cambiar clave firma", "2 operación ok")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessStep("2")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build();

            TrackState(metodo);
        }

        /// <summary>
        /// Error state. The exception message becomes the last subsection and its type name the
        /// page content type; for example, a TimeoutException gives error:TimeoutException.
        /// </summary>
        private void RegistrarError(Exception e)
        {
            var err = new DataLayerBuilder()
                 .WithSubsections("claves", "cambiar clave firma", "error", e.Message)
                .WithPageContentType($"error:{e.GetType().Name}")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();

            TrackState(err);
        }

        #endregion
    }
}
