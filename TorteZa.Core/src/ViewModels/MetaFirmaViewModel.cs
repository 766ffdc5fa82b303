using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Localization;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Presenters;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    public class MetaFirmaViewModel : BaseWizardViewModel<MetaFirmaViewModelArgs>
    {

        /// <summary>
        /// Kept from InicializarOperacion. Its IdOperacion becomes OperacionId in both finalize
        /// requests built after signing, so those requests depend on a completed start.
        /// </summary>
        private IniciarAltaCuentaMetasResponse responseIniciarFirma;
        public override bool OcultarToolbarInferior => true;

        public MetaFirmaViewModel()
        {
        }

        /// <summary>
        /// The true flag passed to HandleTalvotixError here differs from the command handlers,
        /// which pass false, so a failure while loading is handled differently from a failure on a
        /// button press.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Exceptions from starting the operation, including those from
                // Firma.InicializarFirma, reach the catch below.
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Set only in InicializarOperacion when the start succeeds; on an error response it stays
        /// null, which disables FirmarCommand.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Created lazily and cached; the same instance is given to Firma.FirmarCommand, so the
        /// signing control runs this handler.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => { return CanExecuteFirmarCommand(); }));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result ends the handler with only IsBusy cleared; a non-null result goes
                // on to finalize the operation.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // A signature failure carries its own OperacionFirmaFinalizar, and its error code,
                // text, second factor and token are still sent so the operation is closed with
                // that failure.
                _log.LogDebug("Error firmando " + ex.Message);
                IContratarCuentaMetasManager _metaManager = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finalize call is handed to Firma as a callback together with Title, and
                // Firma decides when it runs.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _metaManager.FinalizarAltaCuentaMetas(request);
                }, Title);
            }
            catch (Exception ex)
            {
                // Any other exception from Firmar ends here; OnFinalizarFirmarOk handles its own
                // errors.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Enabled only once Firma exists and reports that it can sign.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Called from Initialize. The request carries only the input operation id.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var _metaManager = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
            var request = new IniciarAltaCuentaMetasRequest
            {
                IdOperacion = InputParameter.IdOperacion
            };
            var responseIniciarFirma = await _metaManager.IniciarAltaCuentaMetas(request);
            // The local variable shadows the field, so it is copied across here for the signing
            // handlers to read later.
            this.responseIniciarFirma = responseIniciarFirma;

            // On an error response the user is sent to MetaErrorViewModel with only Flat, and no
            // signature view model is built.
            if (responseIniciarFirma.Error)
            {
                await this._navigationService.Navigate<MetaErrorViewModel, MetaErrorViewModelArgs>(new MetaErrorViewModelArgs
                {
                    Flat = InputParameter.Flat
                });
            }
            else
            {
                // Copies the start response into the model that FirmaIdentidadViewModel expects.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = responseIniciarFirma.Error,
                    Mensaje = responseIniciarFirma.Mensaje,
                    UrlFirma = responseIniciarFirma.UrlFirma,
                    IdOperacion = responseIniciarFirma.IdOperacion
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Hands this class's commands to Firma, so presses in the signature view run the
                // handlers here, with their IsBusy and error handling.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Awaited only after both commands are assigned.
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Called after Firmar returns a non-null result. It finalizes with the signature data and
        /// the operation id from the start.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IContratarCuentaMetasManager _metaManager = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();

                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                FinalizarAltaCuentaMetasResponse responseFinalizarFirma = await _metaManager.FinalizarAltaCuentaMetas(request);

                // Only the Firmada state, cast to EstadoFirmaCuentasMetas, counts as success; any
                // other state goes to the error screen.
                if (responseFinalizarFirma.EstadoFirma == (EstadoFirmaCuentasMetas) EstadoFirma.Firmada)
                {
                    IFileService _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    // Private data is deleted only on the success path, before navigating to
                    // confirmation.
                    _fileService.DeletePrivateData();
                    // Confirmation receives the operation id from the start response and the same
                    // Flat.
                    await this._navigationService.Navigate<MetaConfirmacionViewModel, MetaConfirmacionViewModelArgs>(new MetaConfirmacionViewModelArgs
                    {
                        IdOperacion = responseIniciarFirma.IdOperacion,
                        Flat = InputParameter.Flat
                    });
                }
                else
                {
                    await this._navigationService.Navigate<MetaErrorViewModel, MetaErrorViewModelArgs>(new MetaErrorViewModelArgs
                    {
                        Flat = InputParameter.Flat
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors are handled here, so ExecuteFirmarCommand's own catch never sees them.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        /// <summary>
        /// Synchronous command that toggles visibility, with no can-execute check.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each press flips the flag, so two presses restore the original state.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        private IMvxAsyncCommand reenviarSMSCommand;

        /// <summary>
        /// Unlike FirmarCommand it has no can-execute predicate; it is also assigned to
        /// Firma.ReenviarSMSCommand.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // Hack para que se muestre primero el spinner, 
                // sin este delay sólo se quedaba bloqueada la pantalla
                await Task.Delay(100);
                // Errors from the resend go to HandleTalvotixError with false, and IsBusy is
                // cleared in finally.
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            // Analytics data layer for step 2 of the contracting process with status in progress;
            // the transaction id comes from Flat and is null when InputParameter or Flat is
            // missing.
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "contratacion cuenta metas", "2 firma", "", "")
                .WithProductType("cuentas")
                .WithProductName("cuenta ahorro metas")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion cuenta metas")
                .WithProcessStep("2")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin("mis finanzas")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build();
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The user's answer decides whether the operation is closed and the app returns to
            // root.
            bool shouldNavigateToRoot = await RequestCancelConfirmationFromUser(
                    GetLocalizedSharedText("WizardCancelMessage"),
                    GetLocalizedSharedText("WizardCancelTitle"),
                    GetLocalizedSharedText("WizardCancelYes"),
                    GetLocalizedSharedText("WizardCancelNo")
                );

            if (shouldNavigateToRoot)
            {
                // The operation is finalized only when Firma exists and has a non-blank
                // IdOperacion, meaning the signature was started.
                if (!String.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        // Only the manual-cancellation error code and the operation id are sent.
                        var request = new FinalizarOperacionRequest
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };
                        var managerAlta = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
                        // The empty catch below discards any exception from this call, so
                        // navigation to root still happens.
                        await managerAlta.FinalizarAltaCuentaMetas(request);
                    }
                    catch { }
                }

                // Returns whatever ChangePresentation reports for the root hint.
                return await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            else
            {
                // Declining keeps the user on this screen and reports false.
                return false;
            }
        }

        public override Task OnBackNavigation()
        {
            // Back goes through the same confirmation and cancellation as the close button.
            return OnCancelRequested();
        }

    }
}
