/*
 * Runs the signing step of a fund-account opening for the operation id received in its arguments.
 * Initialize starts the operation with the fund-account manager; on an error response it shows the
 * message and goes to the home summary, otherwise it builds a FirmaIdentidadViewModel from the
 * signing URL. That child is given this class's sign and resend-SMS commands before being
 * initialized, so the user's actions on it run the finalization code here. Signing ends in one of
 * three ways. An accepted finalization deletes private data and opens the confirmation screen with
 * the new fund account. Any other state logs error analytics, alerts and goes home. A
 * FirmaIdentidadException has Firma report the failure through a callback that still finalizes the
 * operation with the error data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments carried into this step: the operation being opened and the shared wizard data
    /// passed on to later screens.
    /// </summary>
    public class AltaCuentaFondosFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public AltaCuentaItemViewModel Data { get; set; }
    }

    public class AltaCuentaFondosFirmaViewModel : BaseReturnableWizardViewModel<AltaCuentaFondosFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AltaCuentaFondosFirmaViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await InicializarOperacion();

                RegistrarFirmar();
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

        #region properties
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        #endregion properties

        #region commands

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => CanExecuteFirmarCommand());
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result from Firma ends the command with no finalization and no
                // navigation.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException ex)
            {
                _log.LogDebug("Error firmando " + ex.Message);
                // A failed signature is still finalized with the server, using the error code,
                // text, second factor and token held by the exception's OperacionFirmaFinalizar.
                // The finalize call is wrapped in a callback handed to Firma together with Title,
                // so when it runs is up to Firma.
                var _altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();
                var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _altaCuentaFondoManager.FinalizarAltaCuentaFondo(request);
                }, Title);
                // Returning from the catch still runs finally, so IsBusy is cleared.
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Firma stays null until InicializarOperacion succeeds, so signing is disabled before then
        /// and after an initialization error.
        /// </summary>
        private bool CanExecuteFirmarCommand() => Firma != null && Firma.CanExecuteFirmar();

        #endregion commands

        public async Task InicializarOperacion()
        {
            var _altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();

            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.IniciarAltaCuentaFondoRequest
            {
                IdOperacion = InputParameter.IdOperacion
            };

            var response = await _altaCuentaFondoManager.IniciarAltaCuentaFondo(request);
            // On an error response, no Firma is built, the server message is shown and the user is
            // sent to the home summary.
            if (response.Error)
            {
                await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            else
            {
                // Error copied here is always false, since this branch runs only when
                // response.Error is false.
                var firmaIniciar = new OperacionFirmaIniciar
                {
                    Error = response.Error,
                    Mensaje = response.Mensaje,
                    UrlFirma = response.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(firmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Wires the child's buttons to this view model, so signing and resending go
                // through ExecuteFirmarCommand and ExecuteReenviarSMSCommand, including their busy
                // handling.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Runs after the commands are assigned, so the child starts with its buttons
                // already wired.
                await Firma.InicializarFirma();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _altaCuentaFondoManager = Mvx.IoCProvider.Resolve<IAltaCuentaFondoManager>();

                // Carries the token and second factor from a successful signature plus the
                // operation id as text.
                var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await _altaCuentaFondoManager.FinalizarAltaCuentaFondo(request);
                // Only EstadoFirma Aceptada counts as success; every other state takes the error
                // branch.
                if (response.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.EstadoFirmaFondos.Aceptada)
                {
                    // Private data is deleted before navigating to the confirmation screen.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    // The server's DatosExtras.CuentaFondo becomes the confirmation screen's
                    // CuentaValor, which that screen uses for its text, the account detail and the
                    // receipt.
                    var args = new AltaCuentaFondosConfirmacionViewModelArgs
                    {
                        CuentaValor = response.DatosExtras.CuentaFondo,
                        Data = InputParameter.Data,
                        IdOperacion = InputParameter.IdOperacion,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<AltaCuentaFondosConfirmacionViewModel, AltaCuentaFondosConfirmacionViewModelArgs>(args);
                }
                else
                {
                    // The server message is both logged to analytics and shown to the user.
                    RegistrarError(response.Mensaje);
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception ex)
            {
                // Finalization errors are handled here, so they never reach the catch blocks of
                // ExecuteFirmarCommand.
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Toggles whether the signing key is shown; ClaveSMSVisible below works the same way
            // for the SMS code.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }, () => CanExecuteReenviarSMSCommand());
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100); //para que se pinte el loading

                // Exceptions from the resend are passed to HandleTalvotixError, and finally clears
                // IsBusy.
                await Firma.ReenviarSMS();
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
        /// <summary>
        /// Always enabled; any resend limits are left to Firma.ReenviarSMS.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand() => true;

        /// <summary>
        /// Returns no data layer; this step's analytics are sent by RegistrarFirmar and
        /// RegistrarError.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarFirmar()
        {
            // Marks step 4 as "en curso" and fires event 4 with the transaction id; when Flat is
            // null, those values are null.
            TrackState(new DataLayerBuilder()
                .WithSubsections("fondos", "alta cuenta", "4 firma", "", "", "")
                .WithProcessStep("4")
                .WithProductType("fondos")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("contratacion")
                .WithProcessName("alta cuenta fondos")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarError(string error)
        {
            // The server message appears twice: after "error:" in the page content type and as the
            // fourth subsection. Unlike RegistrarFirmar, no step, status or event is recorded.
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + error)
                .WithSubsections("fondos", "alta cuenta", "error", error, "", "")
                .WithProductType("fondos")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithProcessType("contratacion")
                    .WithProcessName("alta cuenta fondos")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .Build());
        }
    }
}
