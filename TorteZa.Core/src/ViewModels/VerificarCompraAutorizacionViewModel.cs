/*
 * Shows a pending card purchase for the user to authorize, built from the navigation arguments:
 * merchant, masked card and amount in euros. The user can deny, confirm or close. Denying and
 * closing both send DenegarFlujoFido with the arguments' RawMetadata. Confirming first requires
 * device biometrics, then ConfirmarFlujoFido. Each command ends by navigating to an error screen,
 * a success screen or a home screen, and back navigation runs the close command.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Both services are resolved from the IoC container once, in the constructor, and shared by
    /// all three commands.
    /// </summary>
    public class VerificarCompraAutorizacionViewModel : BaseViewModel<VerificarCompraAutorizacionViewModelArgs>
    {
        private readonly IBiometriaDispositivoService _biometriaDispositivoService;
        private readonly IControlDispositivosManager _controlDispositivosManager;
        public VerificarCompraAutorizacionViewModel()
        {
            _biometriaDispositivoService = Mvx.IoCProvider.Resolve<IBiometriaDispositivoService>();

            _controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
        }

        /// <summary>
        /// Keeps only the last four characters of the card for display, so "1234567812345678"
        /// becomes "5678". A card of four or fewer characters is kept as is, and an empty one stays
        /// empty. Importe is parsed with the es-ES culture, where the comma is the decimal
        /// separator, so "12,50" becomes 12.5.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                string tarjetaOfuscada;

                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.Tarjeta) && InputParameter.Tarjeta.Length > 4)
                {
                    tarjetaOfuscada = InputParameter.Tarjeta.Substring(InputParameter.Tarjeta.Length - 4, 4);
                }
                else
                {
                    tarjetaOfuscada = InputParameter?.Tarjeta;
                }

                // The header image is loaded by key before the purchase model is built.
                ImagenHeader = await ObtenerImagen("verificacion3dswelcome");
                // Numero shows only the last four characters, while ImporteTarjeta shows the name
                // followed by only the last four characters.
                Compra = new VerificarCompraPagoParcialViewModel
                {
                    Fecha = DateTime.Now,
                    Origen = InputParameter.Comercio,
                    Tarjeta = new TarjetaListItemViewModel
                    {
                        Nombre = InputParameter.NombreTarjeta,
                        Numero = "* " + tarjetaOfuscada,
                    },
                    Importe = new AmountViewModel(double.Parse(InputParameter.Importe, Helpers.CultureConfiguration.EsES), "€"),
                    ImporteTarjeta = InputParameter.NombreTarjeta + " *" + tarjetaOfuscada
                };
            }
            catch(Exception ex)
            {
                // Any failure while building the screen is passed to HandleTalvotixError with
                // true.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private byte[] _imagenHeader;
        public byte[] ImagenHeader
        {
            get => _imagenHeader;
            set => SetProperty(ref _imagenHeader, value);
        }


        private VerificarCompraPagoParcialViewModel _compra;
        public VerificarCompraPagoParcialViewModel Compra
        {
            get => _compra;
            set => SetProperty(ref _compra, value);
        }

        private IMvxAsyncCommand _denegarCommand;
        /// <summary>
        /// Tells the backend the flow is denied, then opens the error screen. Its message fills the
        /// localized NoAutoriza template with the merchant and the formatted amount. If the denial
        /// call throws, no navigation happens and the error handler runs instead.
        /// </summary>
        public IMvxAsyncCommand DenegarCommand => _denegarCommand ?? (_denegarCommand = new MvxAsyncCommand(ExecuteDenegarCommand));
        private async Task ExecuteDenegarCommand()
        {
            try
            {
                IsBusy = true;

                await _controlDispositivosManager.DenegarFlujoFido(InputParameter.RawMetadata);

                var args = new VerificarCompraErrorViewModelArgs
                {
                    Mensaje = string.Format(GetLocalizedText("NoAutoriza"), Compra?.Origen, Compra?.Importe?.ToString())
                };

                await _navigationService.Navigate<VerificarCompraErrorViewModel, VerificarCompraErrorViewModelArgs>(args);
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

        private IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(ExecuteConfirmarCommand));
        /// <summary>
        /// If biometric authentication returns false, nothing else happens and no busy state is
        /// shown. Any failure, whether a biometric exception, a false confirmation or a navigation
        /// error, lands in the catch block. There the user is sent to the error screen with the
        /// generic localized Error text, and the exception details are not used.
        /// </summary>
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                var result = await _biometriaDispositivoService.Autenticar();
                if (result)
                {
                    IsBusy = true;
                    var resultConfirmarCompra = await _controlDispositivosManager.ConfirmarFlujoFido(InputParameter.RawMetadata);
                    if (resultConfirmarCompra)
                    {
                        var args = new VerificarCompraConExitoViewModelArgs
                        {
                            Compra = Compra
                        };

                        await _navigationService.Navigate<VerificarCompraConExitoViewModel, VerificarCompraConExitoViewModelArgs>(args);
                    }
                    else
                    {
                        // Thrown so that a false confirmation takes the same catch path as an
                        // exception.
                        throw new JaltatixBackendException(new ApiGatewayErrorInfo()
                        {
                            Message = "Ha ocurrido un error al confirmar la operación. Por favor inténtalo de nuevo.",
                            FriendlyMessage = "Ha ocurrido un error al confirmar la operación. Por favor inténtalo de nuevo."
                        });
                    }
                }
            }
            catch (Exception)
            {
                var args = new VerificarCompraErrorViewModelArgs
                {
                    Mensaje = GetLocalizedText("Error")
                };

                await _navigationService.Navigate<VerificarCompraErrorViewModel, VerificarCompraErrorViewModelArgs>(args);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand));
        /// <summary>
        /// Denies the flow first, then leaves the screen based on session state. A logged-in user
        /// on Android closes the current activity, while a logged-in user on any other platform
        /// goes to HomeResumen. With no user, a logout hint takes the app to the public home.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                IsBusy = true;
                await _controlDispositivosManager.DenegarFlujoFido(InputParameter.RawMetadata);

                if (App.Usuario != null)
                {
                    if (App.IsAndroid())
                    {
                        await _navigationService.ChangePresentation(new CloseCurrentAndroidActivityPresentationHint());
                    }
                    else
                    {
                        await _navigationService.Navigate<HomeResumenViewModel>();
                    }
                }
                else
                {
                    await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                }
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
        /// A system back action is treated the same as tapping close, so it also denies the flow.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return CerrarCommand.ExecuteAsync();
        }
    }

    /// <summary>
    /// Carries the purchase shown on this screen to the success screen.
    /// </summary>
    public class VerificarCompraConExitoViewModelArgs
    {
        public VerificarCompraPagoParcialViewModel Compra { get; set; }
    }
}
