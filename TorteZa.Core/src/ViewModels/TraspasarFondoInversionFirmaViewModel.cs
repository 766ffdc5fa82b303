/*
 * Runs the signing step of a fund transfer, from preparing the signature to handing off to the
 * confirmation screen. When the transfer requires it, Initialize first signs the pre-contract
 * through IFondosManager and stops at the root if that is rejected. InicializarOperacion then
 * starts the transfer and builds the FirmaIdentidadViewModel from the returned signing URL.
 * FirmarCommand is wired into that component: a successful signature goes to OnFinalizarFirmarOk,
 * which finalizes the transfer and moves on to confirmation or back home, while a signing
 * exception is finalized through the component's error handler. Analytics states are recorded for
 * the signing step, for success and for errors.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Values the review screen carries into this step. IdOperacion identifies the operation in
    /// every IFondosManager call, TransactionID tags analytics and is passed on to confirmation,
    /// and Traspaso drives the pre-contract check and the tracked product data.
    /// </summary>
    public class TraspasarFondoInversionFirmaViewModelArgs
    {
        public Guid IdOperacion { get; set; }

        public string TransactionID { get; set; }

        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
    }

    public class TraspasarFondoInversionFirmaViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionFirmaViewModelArgs>
    {
        /// <summary>
        /// The signing component. It stays null until InicializarOperacion succeeds, which keeps
        /// FirmarCommand disabled.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        IMvxAsyncCommand _firmarCommand;
        IMvxCommand visualizarClaveFirmaCommand;
        IMvxCommand visualizarClaveSMSCommand;

        /// <summary>
        /// Visibility flags flipped by the two display commands; nothing else in this class reads
        /// them.
        /// </summary>
        bool claveFirmaVisible;
        bool claveSMSVisible;
        public TraspasarFondoInversionFirmaViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The pre-contract is signed here, before the transfer itself is started, with the
                // operation id sent as a string.
                if (InputParameter.Traspaso.RequierePrecontractual)
                {
                    var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                    var response = await _fondosManager.FirmarPrecontratoTraspasoFondo(InputParameter.IdOperacion.ToString());

                    // When the pre-contract is rejected, the app alerts the user and changes
                    // presentation to the root. Initialization stops there.
                    if (response.Rejected)
                    {
                        await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, "", GetLocalizedSharedText("Ok"));
                        await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                        return;
                    }
                }
                // Runs only when the pre-contract step did not return early. InicializarOperacion
                // returns normally even after it has shown an error and navigated home, so the
                // signing-step analytics below are still recorded in that case.
                await InicializarOperacion();
                // Reads ImporteAproximado.AmountValue, so ImporteAproximado must be set on
                // Traspaso. Otherwise the exception is reported with true, like any other
                // initialization failure.
                RegistrarFlatFirma();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma
        {
            get
            {
                return _firma;
            }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        /// <summary>
        /// Built once and handed to the signing component by InicializarOperacion. Its CanExecute
        /// depends on Firma, so it stays disabled until Firma exists.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());

        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result leads to no finalization and no navigation; the screen stays as it
                // is.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // A signing failure still carries the error code, text, second factor and token in
                // fex.OperacionFirmaFinalizar. They are sent in the same request shape as on the
                // success path.
                _log.LogDebug("Error firmando " + fex.Message);

                var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };

                // The finalize call is wrapped in a delegate and passed, with the screen title, to
                // Firma.OnFinalizarFirmarError, so it runs only if that method invokes it. The
                // error is tracked after that method returns.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _fondosManager.FinalizarTraspasoFondo(request);
                }, Title);

                RegistrarFirmaErrorFlat(fex);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteFirmarCommand()
        {
            // Defers to the signing component once it exists; the component's own rules decide
            // when signing is allowed.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            var request = new IniciarTraspasoFondoRequest
            {
                IdOperacion = InputParameter.IdOperacion
            };

            // On response.Error the message is shown under the shared error title and the user is
            // sent to HomeResumenViewModel, with Firma left null.
            var response = await _fondosManager.IniciarTraspasoFondo(request);

            if (response.Error)
            {
                await _navigationService.ShowAlertDialogAsync(response.Mensaje,
                    GetLocalizedSharedText("ErrorTitle"),
                    GetLocalizedSharedText("Ok"));
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            else
            {
                // Only the error flag, the message and the signing URL are copied into the start
                // object that builds the signing component.
                var operacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = response.Error,
                    Mensaje = response.Mensaje,
                    UrlFirma = response.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Assigned before InicializarFirma, so the component already holds this screen's
                // command when it initializes.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await _fondosManager.FinalizarTraspasoFondo(request);

                // Only EstadoFirmaSPA.Ok leads to confirmation. Any other state shows
                // response.Mensaje and returns home.
                if (response.EstadoFirma == EstadoFirmaSPA.Ok)
                {
                    RegistrarFirmaOkFlat();

                    // Private data is deleted through IFileService before moving to the
                    // confirmation screen, and only on success.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    var traspasarFondoViewModelArgs = new TraspasarFondoInversionConfirmacionViewModelArgs
                    {
                        IdOperacion = this.InputParameter.IdOperacion,
                        TransactionID = InputParameter.TransactionID,
                        Traspaso = InputParameter.Traspaso
                    };

                    await _navigationService.Navigate<TraspasarFondoInversionConfirmacionViewModel, TraspasarFondoInversionConfirmacionViewModelArgs>(traspasarFondoViewModelArgs);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje,
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception ex)
            {
                // Failures here are reported with false and then tracked as errors; the finally
                // block in ExecuteFirmarCommand clears IsBusy afterwards.
                await HandleTalvotixError(ex, false, "Client Operation");
                RegistrarFirmaErrorFlat(ex);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

        void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);

        void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        /// <summary>
        /// Step 3 analytics use the origin fund's name and number as product data. As in the other
        /// two builders, a null Traspaso short-circuits each chain to null.
        /// </summary>
        void RegistrarFlatFirma()
        {
            var builder = new DataLayerBuilder().WithSubsections("fondos", "traspaso", "3 firma", "", "", "")
                .WithProductName(InputParameter?.Traspaso?.FondoOrigenNombre).WithProductType("fondos")
                .WithProductCode(InputParameter?.Traspaso?.FondoOrigenNumero)
                .WithTransactionID(InputParameter?.TransactionID).WithProcessStep("3")
                .WithProcessType("contratacion").WithProcessName("traspaso fondos")
                .WithProcessStatus("en curso").WithProcessQuantity(InputParameter?.Traspaso?.ImporteAproximado.AmountValue.ToString())
                .WithProcessOrigin("pantalla principal fondos").WithEvent(3, InputParameter?.TransactionID)
                .Build();
            TrackState(builder);
        }

        /// <summary>
        /// Success analytics switch the product data to the account name and number and mark the
        /// process as completed.
        /// </summary>
        void RegistrarFirmaOkFlat()
        {
            var builder = new DataLayerBuilder().WithSubsections("fondos", "traspaso", "4 operacion ok", "", "", "")
                .WithProductName(InputParameter?.Traspaso?.CuentaNombre).WithProductType("fondos")
                .WithProductCode(InputParameter?.Traspaso?.CuentaNumero)
                .WithTransactionID(InputParameter?.TransactionID).WithProcessStep("4")
                .WithProcessType("contratacion").WithProcessName("traspaso fondos")
                .WithProcessStatus("completado").WithProcessQuantity(InputParameter?.Traspaso?.ImporteAproximado.AmountValue.ToString())
                .WithProcessOrigin("pantalla principal fondos").WithEvent(13, InputParameter?.TransactionID)
                .Build();
            TrackState(builder);
        }

        /// <summary>
        /// Error analytics carry the error type and message derived from the exception, and leave
        /// out the process step, status and quantity.
        /// </summary>
        void RegistrarFirmaErrorFlat(Exception ex)
        {
            var builder = new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("fondos", "traspaso", "error", DataLayerBuilder.GetErrorMessage(ex),
                    "", "")
                .WithProductName(InputParameter?.Traspaso?.CuentaNombre).WithProductType("fondos")
                .WithProductCode(InputParameter?.Traspaso?.CuentaNumero)
                .WithTransactionID(InputParameter?.TransactionID)
                .WithProcessType("contratacion").WithProcessName("traspaso fondos")
                .WithProcessOrigin("pantalla principal fondos")
                .Build();
            TrackState(builder);
        }
    }
}
