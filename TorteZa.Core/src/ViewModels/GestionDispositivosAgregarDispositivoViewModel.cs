/*
 * Runs step 3 of the device-registration wizard, which asks whether to register this device. "No"
 * opens a confirmation screen. "Yes" requires a remembered user, records on it whether biometrics
 * are supported, and then routes the flow. Without biometrics it shows the no-biometrics screen.
 * With no registered devices it goes to SMS signing, and at or above the device limit it shows the
 * limit-reached screen. Otherwise it tracks the start of a separate analytics process and opens
 * the screen that waits for acceptance on another device. Every branch forwards the incoming Flat
 * data, and all failures go to the shared error handler.
 */
using Fido2Xamarin.Models;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarDispositivoViewModelArgs : BaseViewModelArgs
    {
        public GestionDispositivosAgregarDispositivoViewModelArgs()
        {
        }
    }

    public class GestionDispositivosAgregarDispositivoViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public GestionDispositivosAgregarDispositivoViewModel()
        {
        }

        /// <summary>
        /// Fills the title, the device name and the header image. Any failure is passed to the
        /// handler with the initialization flag.
        /// </summary>
        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The device service is resolved locally here rather than kept in a field.
                IDeviceInfoService deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
                NombreDispositivo = deviceInfoService.DeviceName();
                // The image is loaded as raw bytes by resource key and bound through RutaImagen,
                // despite the property's name.
                RutaImagen = await ObtenerImagen("controldedispositivosaltaprimerdispositivowelcomeverifica");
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



        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxAsyncCommand _responderNoCommand;
        public IMvxAsyncCommand ResponderNoCommand => _responderNoCommand ?? (_responderNoCommand = new MvxAsyncCommand(async () => await ExecuteResponderNoCommand()));
        /// <summary>
        /// Declining goes to the confirmation screen with no arguments, so Flat is not forwarded on
        /// this path.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteResponderNoCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoEstasSeguroViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _responderSiCommand;
        public IMvxAsyncCommand ResponderSiCommand => _responderSiCommand ?? (_responderSiCommand = new MvxAsyncCommand(async () => await ExecuteResponderSiCommand()));
        /// <summary>
        /// The order matters: remembered user first, then biometrics, then the device count, then
        /// the limit. Each navigating branch returns or ends the method, so only one screen is
        /// opened per tap.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteResponderSiCommand()
        {
            try
            {
                if (App.RememberUser != null)
                {
                    if (AccesoBiometricoSoportado())
                    {
                        // This writes the result onto the app-wide remembered user object, so the
                        // status changes even if the steps below fail.
                        App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.Accepted;
                    }
                    else
                    {
                        App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.unsopported;
                    }

                    // This re-reads the status that was just assigned, so the branch matches the
                    // biometric check above.
                    if (App.RememberUser.TouchIdStatus == TouchIdSelectedAccess.Accepted)
                    {
                        // The busy flag is raised only on the path that calls the device services.
                        // The finally block clears it on every path.
                        IsBusy = true;

                        IControlDispositivosManager _controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
                        IEnumerable<Device> dispositivosRegistrados = await _controlDispositivosManager.DispositivosRegistrados();
                        // An empty list means this would be the user's first device, so the flow
                        // goes straight to SMS signing and never queries the limit.
                        if (!dispositivosRegistrados.Any()) //Si no hay, entonces se procede con la firma SMS
                        {
                            GestionDispositivosAgregarDispositivoFirmaSMSViewModelArgs args =
                                new GestionDispositivosAgregarDispositivoFirmaSMSViewModelArgs()
                                {
                                    Flat = InputParameter?.Flat
                                };
                            await _navigationService.Navigate<GestionDispositivosAgregarDispositivoFirmaSMSViewModel, GestionDispositivosAgregarDispositivoFirmaSMSViewModelArgs>(args);
                            return;
                        }

                        // The limit is fetched only when at least one device exists. For example,
                        // with a limit of 3, three registered devices lead to the limit-reached
                        // screen, while two continue below.
                        int limiteDispositivos = await _controlDispositivosManager.GetLimiteDispositivos();
                        if (dispositivosRegistrados.Count() >= limiteDispositivos) //Si ya no puede registar más
                        {
                            GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs args =
                                new GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs()
                                {
                                    Flat = InputParameter?.Flat
                                };
                            await _navigationService.Navigate<GestionDispositivosRegistroLimiteAlcanzadoViewModel, GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs>(args);
                            return;
                        }

                        // The new-process analytics state is sent before navigating, so it is
                        // recorded even if navigation then throws.
                        RegistrarNuevoDispositivoConfirmacionEnOtro();
                        GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModelArgs args2 =
                        new GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModelArgs()
                        {
                            Flat = InputParameter?.Flat
                        };
                        await _navigationService.Navigate<GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModel, GestionDispositivosAgregarConfirmarAntiguoPendienteAceptarViewModelArgs>(args2);
                    }
                    else
                    {
                        GestionDispositivosAgregarDispositivoSinBiometriaViewModelArgs args =
                            new GestionDispositivosAgregarDispositivoSinBiometriaViewModelArgs()
                            {
                                Flat = InputParameter?.Flat
                            };
                        await _navigationService.Navigate<GestionDispositivosAgregarDispositivoSinBiometriaViewModel, GestionDispositivosAgregarDispositivoSinBiometriaViewModelArgs>(args);
                    }
                }
                else
                {
                    // With no remembered user, only an informational dialog is shown. The wizard
                    // stays on this screen and the busy flag was never raised.
                    await _navigationService.ShowConfirmationDialogAsync("No hay ningún usuario recordado en la aplicación. Por favor inicia sesión en la app de Talvotix seleccionando la opción Recordar Usuario y vuelve a intentarlo", "", GetLocalizedSharedText("Ok"), null, "ic_info_nodata");
                }


            }
            catch (Exception ex)
            {
                // Errors from the device service, the limit query or navigation all end here, and
                // the finally block then clears the busy flag.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _nombreDispositivo = string.Empty;
        public string NombreDispositivo
        {
            get { return _nombreDispositivo; }
            set { SetProperty(ref _nombreDispositivo, value); }
        }

        /// <summary>
        /// Resolves the fingerprint service from the container on each call and returns its access
        /// check. This result alone decides between the biometric and no-biometrics branches.
        /// </summary>
        private bool AccesoBiometricoSoportado()
        {
            ITouchIdService fingerPrintService = Mvx.IoCProvider.Resolve<ITouchIdService>();
            return fingerPrintService.HasAccessToTouchId();
        }

        /// <summary>
        /// Reports this screen as step 3 with status "en curso" under the "alta dispositivo seguro"
        /// process.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("control dispositivos", "alta dispositivo seguro", "3 nuevo dispositivo", "", "", "")
                .WithProductType("control dispositivos")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta dispositivo seguro")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build();
        }

        /// <summary>
        /// Tracks a different process name ("alta nuevo dispositivo") as step 1 and status
        /// "iniciado". The state is pushed through TrackState rather than returned like
        /// GenerarDataLayer.
        /// </summary>
        private void RegistrarNuevoDispositivoConfirmacionEnOtro()
        {
            Dictionary<string, string> state = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("control dispositivos", "alta nuevo dispositivo", "1 nuevo dispositivo", "", "", "")
                .WithProductType("control dispositivos")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta nuevo dispositivo")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build();
            TrackState(state);
        }
    }
}
