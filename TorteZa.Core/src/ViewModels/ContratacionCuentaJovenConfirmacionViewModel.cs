/*
 * Finishes the youth account opening. On load it requests the opening receipt by the operation id
 * in the arguments, saves it through the document manager and tracks step 3 as completed. From
 * there the user can open the cached receipt, download and open the contract, go to the summary
 * screen with the same data, or reset navigation to the root. The receipt and contract requests
 * use InputParameter.IdOperacion, which must be set before Initialize runs. Each command catches
 * its own exceptions and hands them to HandleTalvotixError. Analytics events read the flat
 * properties that arrived in the arguments.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Data carried from the opening into confirmation and then into the summary; IdOperacion
    /// identifies the opening for every document request.
    /// </summary>
    public class ContratacionCuentaJovenConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Passed to ObtenerJustificanteAlta and ObtenerContratoAlta and copied into the summary
        /// arguments; an empty Guid is not checked here.
        /// </summary>
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// Titular, DNI, FechaContratacion and NumeroCuenta are not read on this screen; they are
        /// only copied into the summary arguments.
        /// </summary>
        public string Titular { get; set; }
        public string DNI { get; set; }
        public string FechaContratacion { get; set; }
        public string NumeroCuenta { get; set; }
        public ContratacionCuentaJovenConfirmacionViewModelArgs()
        {
            
        }
    }

    /// <summary>
    /// Confirmation screen of the youth account opening. It fetches and stores the receipt, offers
    /// the contract and summary, and can return to start.
    /// </summary>
    public class ContratacionCuentaJovenConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionCuentaJovenConfirmacionViewModelArgs>
    {
        private readonly IAltaCuentasManager _altaCuentasManager;
        /// <summary>
        /// Response cached by Initialize and read again by the save command instead of making a new
        /// request, so it stays null if loading failed or returned nothing.
        /// </summary>
        private ObtenerJustificanteAltaCuentaResponse justificante;
        /// <summary>
        /// Backing field for Filepath; it is only set when a receipt with content arrived.
        /// </summary>
        private string filepath;
        /// <summary>
        /// Each command is created on the first read of its property and reused afterwards, so
        /// every binding gets the same instance.
        /// </summary>
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _verContratoCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _irAInicioCommand;
        protected override bool IsNonReturnableCheckpoint => true;

        public ContratacionCuentaJovenConfirmacionViewModel()
        {
            // Resolved once here; the contract command resolves the manager again from the
            // container instead of using this field.
            _altaCuentasManager = Mvx.IoCProvider.Resolve<IAltaCuentasManager>();
        }

        public async override Task Initialize()
        {
            // The base Initialize is awaited outside the try, so an exception from it does not
            // reach the handler below.
            await base.Initialize();
            try
            {
                // Cleared in finally whether the receipt request succeeds or throws.
                IsBusy = true;
                
                // A null response or empty receipt is tolerated: Filepath stays unset and saving
                // later shows an error dialog.
                justificante = await _altaCuentasManager.ObtenerJustificanteAlta(this.InputParameter.IdOperacion);

                var manager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (justificante != null && justificante.Justificante != null)
                {
                    // SaveFileFromByteArray gets the receipt bytes and the server document name
                    // unchanged, and the path it returns is exposed through Filepath for binding.
                    Filepath = await manager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreDocumento);
                }

                // The completion event is tracked even when no receipt came back, because the
                // check above does not stop the flow.
                RegistrarConfirmacionContratacionCuentaJovenFlat();
            }
            catch (Exception ex)
            {
                // Only this call in the file passes navigateBack: true; the command handlers call
                // HandleTalvotixError without the flag.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(ExecuteGuardarJustificanteCommand, CanExecuteGuardarJustificanteCommand);
                return _guardarJustificanteCommand;
            }
        }

        /// <summary>
        /// Opens the receipt held in memory through OpenPdf; the file saved during Initialize is
        /// not used here.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // The receipt cached during Initialize is reused, so no second request is made.
                if (justificante != null && justificante.Justificante != null)
                {
                    var doc = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    var filename = "JustificanteAltaCuentaJoven";
                    // The name is built as "JustificanteAltaCuentaJoven", an underscore, the eight
                    // digits of day, month and year from the local clock, then ".pdf". The date
                    // follows the name here, whereas the contract puts it first.
                    await doc.OpenPdf(justificante.Justificante, (filename + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf"), "Alta Cuenta Joven");

                    // Tracked only after OpenPdf returns without throwing, so a failed open
                    // records no event.
                    RegistrarJustificanteContratacionCuentaJovenFlat();
                }
                else
                {
                    // The message is passed as the key text "MensajeError", not through
                    // GetLocalizedText.
                    await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            // Always enabled; a missing receipt is handled inside the execute method with an alert
            // instead.
            return true;
        }

        public IMvxAsyncCommand VerContratoCommand
        {
            get
            {
                _verContratoCommand = _verContratoCommand ?? new MvxAsyncCommand(ExecuteVerContratoCommand, CanExecuteVerContratoCommand);
                return _verContratoCommand;
            }
        }

        private async Task ExecuteVerContratoCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, and finally resets it even when the
                // request or opening throws.
                IsBusyDocumento = true;
                var doc = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The contract is requested from the server each time the command runs; unlike the
                // receipt, it is not cached.
                var documento = await Mvx.IoCProvider.Resolve<IAltaCuentasManager>().ObtenerContratoAlta(this.InputParameter.IdOperacion);
                // Unlike the summary screens, the server document name is kept, prefixed with the
                // date, e.g. "05032024_" + NombreDocumento.
                await doc.OpenPdf(documento.Documento, (DateTime.Now.ToString("ddMMyyyy") + "_" + documento.NombreDocumento), "Contrato");

                // Recorded only when both the request and OpenPdf complete.
                RegistrarContratoContratacionCuentaJovenFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always enabled; the operation id is not checked before the request.
        /// </summary>
        private bool CanExecuteVerContratoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand);
                return _verResumenCommand;
            }
        }

        /// <summary>
        /// Navigates without setting any busy flag, so the screen stays interactive while
        /// navigation runs.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The flat analytics properties are passed forward so the summary reports under
                // the same transaction.
                ContratacionCuentaJovenResumenViewModelArgs viewModelArgs = new ContratacionCuentaJovenResumenViewModelArgs
                {
                    IdOperacion = this.InputParameter.IdOperacion,
                    Titular = InputParameter?.Titular,
                    DNI = InputParameter?.DNI,
                    FechaContratacion = InputParameter?.FechaContratacion,
                    NumeroCuenta = InputParameter?.NumeroCuenta,
                    Flat = InputParameter?.Flat
                };
                // A navigation failure goes to HandleTalvotixError, and the user stays on this
                // screen.
                await _navigationService.Navigate<ContratacionCuentaJovenResumenViewModel, ContratacionCuentaJovenResumenViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(ExecuteIrAInicioCommand, CanExecuteIrAInicioCommand);
                return _irAInicioCommand;
            }
        }

        /// <summary>
        /// Replaces the navigation stack presentation with the root hint, leaving the opening flow.
        /// </summary>
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // The root hint is built with false here, while both summary screens pass true.
                await _navigationService.ChangePresentation(
                    new RootViewPresentationHint(false)
                    );
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #region --> DATA_LAYER - ADOBE
        /// <summary>
        /// Returns null, so this screen contributes no dictionary data layer; its tracking goes
        /// only through the TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sent from Initialize after the receipt step, with step 3, completed status and event 13
        /// keyed by the transaction id. Every flat value is read with null-conditional access, so
        /// missing arguments or a missing Flat produce null fields and no exception.
        /// </summary>
        private void RegistrarConfirmacionContratacionCuentaJovenFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta joven", "3 operacion ok", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Tracked after the receipt opens, under the "datos operacion" subsection and with no
        /// step, status or event.
        /// </summary>
        private void RegistrarJustificanteContratacionCuentaJovenFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta joven", "datos operacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Tracked after the contract opens, under the "detalle operacion" subsection; apart from
        /// that subsection it has the same fields as the receipt event.
        /// </summary>
        private void RegistrarContratoContratacionCuentaJovenFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta joven", "detalle operacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        #endregion
    }
}
