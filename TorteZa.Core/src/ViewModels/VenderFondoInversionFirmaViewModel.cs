/*
 * Initialize calls InicializarOperacion. That starts the sale for InputParameter.IdOperacion and,
 * if the backend accepts, builds the signing control and gives it this class's FirmarCommand. When
 * that command runs, the signature result goes to FinalizarVentaFondo under the same operation id.
 * An accepted signature clears private data and opens the confirmation with the operation and the
 * sale. A FirmaIdentidadException closes the operation with the signature's error, and every
 * backend rejection shows its message and returns to HomeResumenViewModel.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Signing step of the fund sale: it starts the sale, runs the signature and finishes the sale
    /// with the token the signing control returns, then opens the confirmation.
    /// </summary>
    public class VenderFondoInversionFirmaViewModel : BaseReturnableWizardViewModel<VenderFondoInversionDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // This screen marks work with IsBusyDocumento, both while starting the sale and
                // while signing.
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Disabled until Firma exists and can sign. After a start error Firma is never built, so
        /// the command stays disabled.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());

        /// <summary>
        /// A null result means the signature did not complete, and nothing further happens.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusyDocumento = true;
                OperacionFirmaFinalizar result = await Firma.Firmar();
                if (result != null)
                {
                    await OnFinalizarFirmarOk(result);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // Only the exception message is logged, at debug level, before the operation is
                // closed with the signature's error.
                _log.LogDebug("Error firmando " + fex.Message);
                // The operation id is the simulated IdOperacion as text, the same id used to start
                // the sale and to finish it on success.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finish request goes in as a callback together with Title.
                // OnFinalizarFirmarError decides when it runs, and its reply is not read here.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await Mvx.IoCProvider.Resolve<IFondosManager>().FinalizarVentaFondo(request);
                }, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Starts the sale on the backend. On error it shows the message and goes home; otherwise it
        /// builds the signing control from the returned signing URL.
        /// </summary>
        public async Task InicializarOperacion()
        {
            // Only IdOperacion is sent to start the sale.
            var response = await Mvx.IoCProvider.Resolve<IFondosManager>().IniciarVentaFondo(new IniciarVentaFondoRequest
            {
                IdOperacion = InputParameter.IdOperacion
            });
            if (response.Error)
            {
                await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                // After an error Firma stays null and the user is taken home instead of staying on
                // this step.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            else
            {
                // Error is always false in this branch; only the message and the signing URL carry
                // information.
                var operacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = response.Error,
                    Mensaje = response.Mensaje,
                    UrlFirma = response.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Only the sign command is wired into Firma here.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Finishes the sale with the signature. Only the Aceptada state counts as success; any other
        /// state shows the backend message and goes home.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // The token and second factor come from the completed signature, and the error
                // code and text are passed on as the control returned them.
                var response = await Mvx.IoCProvider.Resolve<IFondosManager>().FinalizarVentaFondo(new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                });
                // Success is judged by EstadoFirma, not by an error flag as when starting the
                // sale.
                if (response.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.EstadoFirmaSPA.Aceptada)
                {
                    // Private data is cleared only once the sale is accepted, before the
                    // confirmation opens.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    // A new args object carries the same IdOperacion and VentaFondo, which the
                    // confirmation uses to fetch the receipt.
                    await _navigationService.Navigate<VenderFondoInversionConfirmacionViewModel, VenderFondoInversionResumenViewModelArgs>(new VenderFondoInversionResumenViewModelArgs
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        VentaFondo = InputParameter.VentaFondo
                    });
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
        }
    }
}
