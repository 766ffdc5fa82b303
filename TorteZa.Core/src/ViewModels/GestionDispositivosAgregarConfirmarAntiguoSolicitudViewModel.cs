/*
 * Asks the user on an existing device whether to accept a new device's registration, showing an
 * image and the device name taken from the arguments. Answering yes first requires a biometric
 * check, then sends the raw notification metadata to ConfirmarFlujoFido and, on success, opens the
 * confirmation notice. A false result becomes a backend error shown to the user. Answering no and
 * closing share one exit path, and the back button shows an exit dialog first.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModelArgs>
    {
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IBiometriaDispositivoService _biometriaDispositivoService;
        private readonly IControlDispositivosManager _controlDispositivosManager;
        /// <summary>
        /// Holds image bytes loaded in Initialize and bound through RutaImagen.
        /// </summary>
        private byte[] _rutaImagen;

        private string _nombreDispositivo = string.Empty;

        protected override bool IsNonReturnableCheckpoint => false;


        public GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel()
        {
            _deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            _biometriaDispositivoService = Mvx.IoCProvider.Resolve<IBiometriaDispositivoService>();
            _controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
        }

        /// <summary>
        /// Shows an exit dialog with localized message, title and yes/no labels and returns its
        /// boolean result to the caller.
        /// </summary>
        public async Task<bool> OnBackButtonPressed()
        {
            return await _navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedText("SalirMensajeAlerta"),
                GetLocalizedSharedText("TituloSalir"),
                GetLocalizedSharedText("Si"),
                GetLocalizedSharedText("No")
            );
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // Without arguments there is no metadata to confirm. The exception goes to
                // HandleTalvotixError with the flag set to true.
                if (InputParameter == null)
                {
                    throw new ArgumentNullException(nameof(InputParameter));
                }
                // Loaded before the name is set, so a failure here leaves NombreDispositivo empty
                // and reports the error.
                RutaImagen = await ObtenerImagen("controldedispositivosaltaprimerdispositivowelcomeverifica");
                NombreDispositivo = InputParameter.DeviceName;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        public string NombreDispositivo
        {
            get => _nombreDispositivo;
            set => SetProperty(ref _nombreDispositivo, value);
        }

        private IMvxAsyncCommand _responderNoCommand;
        public IMvxAsyncCommand ResponderNoCommand
        {
            get
            {
                return _responderNoCommand ??
                       (_responderNoCommand = new MvxAsyncCommand(async () =>
                           {
                               // Answering no sends nothing to the backend; it only leaves the
                               // screen through the close path.
                               await ExecuteCerrarCommand();
                           }
                       ));
            }
        }
        
        private IMvxAsyncCommand _responderSiCommand;
        public IMvxAsyncCommand ResponderSiCommand
        {
            get
            {
                return _responderSiCommand ??
                       (_responderSiCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteResponderSiCommand();
                           }
                       ));
            }
        }

        private async Task ExecuteResponderSiCommand()
        {
            try
            {
                // A false result does nothing: no request is sent and no message is shown.
                if (await _biometriaDispositivoService.Autenticar())
                {

                    // IsBusy is raised only once biometrics succeed; the finally block clears it
                    // on every path.
                    IsBusy = true;
                    
                    // Uses RawMetadata, not the parsed Metadata; with no InputParameter the
                    // dereference throws and the catch below shows it.
                    if (await _controlDispositivosManager.ConfirmarFlujoFido(InputParameter.RawMetadata))
                    {
                        // Navegar a la pantalla informativa
                        await _navigationService.Navigate<GestionDispositivosAgregarConfirmarAntiguoSolicitudConfirmacionViewModel>();
                    }
                    else
                    {
                        // Thrown so the catch below shows the message through HandleTalvotixError.
                        throw new JaltatixBackendException(new ApiGatewayErrorInfo()
                        {
                            Message = "Ha ocurrido un error al confirmar la operación. Por favor inténtalo de nuevo.",
                            FriendlyMessage = "Ha ocurrido un error al confirmar la operación. Por favor inténtalo de nuevo."
                        });
                    }
                }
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



        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ??
                       (_cerrarCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteCerrarCommand();
                           }
                       ));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                if (App.IsAndroid())
                {
                    // On Android with App.Usuario null the activity is closed; otherwise this
                    // screen closes and the home summary opens.
                    if(App.Usuario == null)
                    {
                        await _navigationService.ChangePresentation(new CloseCurrentAndroidActivityPresentationHint());
                    }
                    else
                    {
                        await _navigationService.Close(this);
                        await _navigationService.Navigate<HomeResumenViewModel>();
                    }
                }
                else
                {
                    // Other platforms return to the root view.
                    await _navigationService.ChangePresentation(new RootViewPresentationHint());
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
    }
}
