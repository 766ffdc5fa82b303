/*
 * Runs the signature step of a fund purchase. When the purchase needs a precontract, Initialize
 * first signs it through IFondosManager and returns to the root if it is rejected. It then starts
 * the operation, builds a FirmaIdentidadViewModel from the returned signature URL and records an
 * analytics state for step 3. The signing widget is wired to this view model's FirmarCommand,
 * which calls Firma.Firmar. With a result, it finalizes the purchase and goes to confirmation when
 * the signature is accepted, or goes home when it is not. A FirmaIdentidadException instead passes
 * the error details to finalization through the widget's error path. Two toggle commands flip the
 * visibility flags for the signature key and SMS code fields.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation payload for this step. IdOperacion identifies the operation in every
    /// IFondosManager call made here. Callers also set Flat, which is declared on the base args
    /// type.
    /// </summary>
    public class CompraFondoInversionFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public FondoInversionOperacionItemViewModel CompraFondo { get; set; }
    }

    public class CompraFondoInversionFirmaViewModel : BaseReturnableWizardViewModel<CompraFondoInversionFirmaViewModelArgs>
    {
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        protected override bool IsNonReturnableCheckpoint => true;

        public CompraFondoInversionFirmaViewModel()
        {
        }

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");

                // The precontract is signed only for purchases that need one, and always before
                // IniciarCompraFondo is called.
                if (InputParameter.CompraFondo.RequierePrecontractual)
                {
                    var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                    var response = await _fondosManager.FirmarPrecontratoCompraFondo(InputParameter.IdOperacion);
                    // On rejection the alert shows and the app returns to the root. Initialization
                    // stops there.
                    if (response.Rejected)
                    {
                        await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, "", GetLocalizedSharedText("Ok"));
                        await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                        return;
                    }
                }

                // When starting the operation fails, InicializarOperacion shows an alert and
                // navigates home without throwing. RegistrarFlatFirma still runs after it.
                await InicializarOperacion();

                RegistrarFlatFirma();

            }
            catch (Exception ex)
            {
                // Initialization failures are reported with true, and the command handlers below
                // pass false. The busy flag is cleared in finally on every path.
                await HandleTalvotixError(ex, true, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        #region Propiedades
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }
        #endregion Propiedades

        #region FirmarCommand
        /// <summary>
        /// Can-execute defers to the signing widget. InicializarOperacion hands this same instance
        /// to Firma.FirmarCommand, so the widget triggers it.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteFirmarCommand();
                    }
                    , () =>
                        {
                            return CanExecuteFirmarCommand();
                        }
                    );
            }
        }

        /// <summary>
        /// When Firma.Firmar returns null, nothing is finalized and only the busy flag is reset.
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
                _log.LogDebug("Error firmando " + fex.Message);

                var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                // This request has the same shape as the one in OnFinalizarFirmarOk. Its error
                // code, text, second factor and token come from the exception's
                // OperacionFirmaFinalizar, so the failure details go to FinalizarCompraFondo.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };

                // Finalization is handed over as a callback with the page title.
                // Firma.OnFinalizarFirmarError decides when and how it runs.
                await this.Firma.OnFinalizarFirmarError(async () =>
                {
                    await _fondosManager.FinalizarCompraFondo(request);
                }, Title);

                RegistrarFirmaErrorFlat(fex);

            }
            catch (Exception ex)
            {
                // Any other exception is only reported. It does not finalize the operation or
                // record an analytics error.
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// A null Firma, as before initialization or after a failed start, keeps the command
        /// disabled.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null ? Firma.CanExecuteFirmar() : false;
        }
        #endregion FirmarCommand

        /// <summary>
        /// Calls IniciarCompraFondo for InputParameter.IdOperacion. On response.Error it shows the
        /// message and goes to HomeResumenViewModel, which leaves Firma unset. Otherwise it copies
        /// Error, Mensaje and UrlFirma into an OperacionFirmaIniciar and builds the widget from it.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            var request = new IniciarCompraFondoRequest()
            {
                IdOperacion = InputParameter.IdOperacion,
            };
            var response = await _fondosManager.IniciarCompraFondo(request);
            if (response.Error)
            {
                await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            else
            {
                var operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = response.Error,
                    Mensaje = response.Mensaje,
                    UrlFirma = response.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar,
                    GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The command is attached before InicializarFirma, so the widget's own button uses
                // this view model's execute and can-execute from the start.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Finalizes with the signature result. Only EstadoFirma Aceptada counts as success: it
        /// records the OK analytics state, deletes private files and opens confirmation. Every
        /// other state shows response.Mensaje and goes home.
        /// </summary>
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
                var response = await _fondosManager.FinalizarCompraFondo(request);
                if (response.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.EstadoFirmaSPA.Aceptada)
                {
                    RegistrarFirmaOKFlat();

                    // Private data is deleted after acceptance and before leaving for
                    // confirmation.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    var viewLaunchRequest = new CompraFondoInversionConfirmacionViewModelArgs
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        TransactionID = InputParameter.TransactionID,
                        CompraFondo = InputParameter.CompraFondo
                    };
                    await _navigationService.Navigate<CompraFondoInversionConfirmacionViewModel, CompraFondoInversionConfirmacionViewModelArgs>(viewLaunchRequest);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handled here and recorded as an analytics error. They do not
                // reach the catch blocks in ExecuteFirmarCommand.
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
                RegistrarFirmaErrorFlat(ex);
            }
        }

        #region VisualizarClaveFirmaCommand
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Synchronous commands, created on first access and cached, that only flip a
                // visibility flag.
                return visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
            }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        #region VisualizarClaveSMSCommand
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        #endregion VisualizarClaveSMSCommand
        #endregion VisualizarClaveFirmaCommand

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set
            {
                SetProperty(ref claveFirmaVisible, value);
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

        #region Flats
        /// <summary>
        /// Records step "3" with event 3. The ISIN is the product code, and AmountValue's default
        /// ToString gives the quantity.
        /// </summary>
        private void RegistrarFlatFirma()
        {
            var dataLayer = new DataLayerBuilder()
                .WithSubsections("fondos", "suscripcion", "3 firma", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("fondos")
                .WithProductCode(InputParameter?.CompraFondo?.ISIN)
                .WithTransactionID(InputParameter?.TransactionID)
                .WithProcessStep("3")
                .WithProcessType("contratacion")
                .WithProcessName("suscripcion fondos")
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.CompraFondo?.Importe.AmountValue.ToString())
                .WithProcessOrigin("pantalla principal fondos")
                .WithEvent(3, InputParameter?.TransactionID)
                .Build();

            TrackState(dataLayer);
        }
        /// <summary>
        /// Records step "4" as completed with event 13 and an empty product code. The amount uses
        /// the "N2" format, which gives two decimals and group separators in the current culture,
        /// so 1500 becomes 1,500.00 under an English culture.
        /// </summary>
        private void RegistrarFirmaOKFlat()
        {
            var dataLayer = new DataLayerBuilder()
                .WithSubsections("fondos", "suscripcion", "4 operacion ok", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("fondos")
                .WithProductCode("")
                .WithTransactionID(InputParameter?.TransactionID)
                .WithProcessStep("4")
                .WithProcessType("contratacion")
                .WithProcessName("suscripcion fondos")
                .WithProcessStatus("completado")
                .WithProcessQuantity(InputParameter?.CompraFondo?.Importe?.Amount?.ToString("N2"))
                .WithProcessOrigin("pantalla principal fondos")
                .WithEvent(13, InputParameter?.TransactionID)
                .Build();
            TrackState(dataLayer);
        }

        /// <summary>
        /// Records an error page whose content type is "error:" followed by GetErrorType(ex), with
        /// GetErrorMessage(ex) as the fourth subsection. The account number is the product code,
        /// and step, status, quantity and event are left unset.
        /// </summary>
        private void RegistrarFirmaErrorFlat(Exception ex)
        {
            var dataLayer = new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("fondos", "suscripcion", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("fondos")
                .WithProductCode(InputParameter?.CompraFondo?.NumeroCuenta)
                .WithTransactionID(InputParameter?.TransactionID)
                .WithProcessType("contratacion")
                .WithProcessName("suscripcion fondos")
                .WithProcessOrigin("pantalla principal fondos")
                .Build();

            TrackState(dataLayer);
        }
        #endregion Flats
    }
}
