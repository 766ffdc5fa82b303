/*
 * Runs the second step of the access password change, where the user types the SMS code and signs
 * the new password. The first step passes the current and new passwords and the tracking data in
 * CambiarClaveAccesoFirmaViewModelArgs. FirmarCommand sends the user code, the SMS code and the
 * new password to IUsuarioManager.FinalizarCambioPassword. It opens the error screen on rejection
 * and the confirmation screen otherwise, and records an analytics state on success or on an
 * exception. ReenviarSMSCommand calls IniciarCambioPassword again with the current password.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveAccesoFirmaViewModelArgs : BaseViewModelArgs
    {
        public string ClaveNueva { get; set; }
        public string ClaveActual { get; set; }
    }

    public class CambiarClaveAccesoFirmaViewModel : BaseReturnableWizardViewModel<CambiarClaveAccesoFirmaViewModelArgs>
    {
        private string _ClaveSMS;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxAsyncCommand reenviarSMSCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveSMSVisible;

        protected override bool IsNonReturnableCheckpoint { get { return false; } }

        public override bool UsarAspaParaCancelar => true;

        public CambiarClaveAccesoFirmaViewModel()
        {
        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                this.Title = this.GetLocalizedText("Title");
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

        public string ClaveSMS
        {
            get { return _ClaveSMS; }
            set
            {
                SetProperty(ref _ClaveSMS, value);
                // Notifying the command after every edit lets the sign button enable as soon as a
                // code is typed and disable again when the field is emptied.
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Built once and cached; the second delegate is the can-execute check, which is
                // read again each time ClaveSMS changes.
                return _firmarCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteFirmarCommand(),
                    () => { return this.CanExecuteFirmarCommand(); });
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                FinalizarCambioPasswordRequest request = new FinalizarCambioPasswordRequest
                {
                    Usuario = App.Usuario.CodigoUsuario,
                    CodigoSms = ClaveSMS,
                    NuevoPassword = InputParameter?.ClaveNueva
                };


                // A rejected response opens the error screen and returns early, so neither the
                // confirmation screen nor the success tracking is reached.
                if ((await Mvx.IoCProvider.Resolve<IUsuarioManager>().FinalizarCambioPassword(request)).Rejected)
                {
                    await _navigationService.Navigate<CambiarClaveAccesoErrorViewModel>();
                    return;
                }

                await _navigationService.Navigate<CambiarClaveAccesoConfirmacionViewModel>();
                // Tracking runs only after the confirmation navigation completes; if that
                // navigation throws, the catch block records an error state instead.
                RegistrarFirmaOK();
            }
            catch (Exception ex)
            {
                // The exception first goes to HandleTalvotixError with false, then it is tracked
                // with its message and type name.
                await HandleTalvotixError(ex, false);
                RegistrarFirmaError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Only presence is checked, so any non-empty code, such as "1", enables signing.
            return (!string.IsNullOrEmpty(ClaveSMS));
        }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand());
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                IniciarCambioPasswordRequest request = new IniciarCambioPasswordRequest
                {
                    Usuario = App.Usuario.CodigoUsuario,
                    Password = InputParameter?.ClaveActual

                };


                // No return is needed after the error navigation because nothing follows it; on
                // success the user stays on this screen to enter the new code.
                if ((await Mvx.IoCProvider.Resolve<IUsuarioManager>().IniciarCambioPassword(request)).Rejected)
                {
                    await _navigationService.Navigate<CambiarClaveAccesoErrorViewModel>();
                }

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

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Flips ClaveSMSVisible, which starts false, so the first tap sets it to true.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The && short-circuits, so the close-wizard hint is sent only after the user
            // confirms, and the method returns true only when both the confirmation and the
            // presentation change succeed.
            return (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")) &&
                 await _navigationService.ChangePresentation(new CloseWizardPresentationHint()));
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen sends its tracking explicitly through TrackState in
            // RegistrarFirmaOK and RegistrarFirmaError.
            return null;
        }

        private void RegistrarFirmaOK()
        {
            // Reports step 2 as completed with event 13, reusing the transaction id that
            // InputParameter.Flat carries from step 1 so both events share one id; a missing Flat
            // gives a null id.
            TrackState(
                 new AdobeAnalyticsService.DataLayerBuilder()
                     .WithSubsections("claves", "cambiar clave acceso", "2 operación ok", "", "", "")
                     .WithProcessType("operativa cliente")
                     .WithProcessName("cambiar clave acceso")
                     .WithProcessStatus("completado")
                     .WithProcessStep("2")
                     .WithTransactionID(InputParameter?.Flat?.TransactionId)
                     .WithProcessOrigin("menu lateral")
                     .WithEvent(13, InputParameter?.Flat?.TransactionId)
                     .Build());
        }

        private void RegistrarFirmaError(Exception ex)
        {
            // Puts the exception message in the fourth subsection and "error:" plus the exception
            // type name in the page content type, for example "error:TimeoutException".
            TrackState(
                 new AdobeAnalyticsService.DataLayerBuilder()
                     .WithSubsections("claves", "cambiar clave acceso", "error", ex.Message, "", "")
                     .WithPageContentType("error:" + ex.GetType().Name)
                     .WithProcessType("operativa cliente")
                     .WithProcessName("cambiar clave acceso")
                     .WithProcessOrigin("menu lateral")
                     .Build());
        }

    }
}
