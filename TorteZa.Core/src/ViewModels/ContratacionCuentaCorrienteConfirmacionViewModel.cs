/*
 * Shows the final confirmation of a current-account opening and gives access to its documents.
 * Initialize fetches the receipt for InputParameter.IdOperacion once and keeps the response in a
 * field. When the response has bytes, it saves them to a file and exposes the path through
 * Filepath, then records the completion analytics state. The receipt command opens those stored
 * bytes, whereas the contract command fetches the contract again on each run. The summary command
 * forwards the arguments to the summary screen, the home command resets navigation to the root,
 * and each document action records its own analytics state.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the identifiers and display data of the completed opening. IdOperacion keys both the
    /// receipt request and the contract request.
    /// </summary>
    public class ContratacionCuentaCorrienteConfirmacionViewModelArgs: BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }        
        public string Titular { get; set; }
        public string DNI { get; set; }
        public string FechaContratacion { get; set; }
        public string NumeroCuenta { get; set; }

    }

    public class ContratacionCuentaCorrienteConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionCuentaCorrienteConfirmacionViewModelArgs>
    {
        private readonly IAltaCuentasManager _altaCuentasManager;
        /// <summary>
        /// Filled once by Initialize and read by the receipt command. It stays null if the fetch
        /// throws or returns nothing.
        /// </summary>
        private ObtenerJustificanteAltaCuentaResponse justificante;
        private string filepath;
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _verContratoCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _irAInicioCommand;
        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// The manager is resolved from the MvvmCross IoC container instead of being passed to the
        /// constructor.
        /// </summary>
        public ContratacionCuentaCorrienteConfirmacionViewModel()
        {
            _altaCuentasManager = Mvx.IoCProvider.Resolve<IAltaCuentasManager>();            
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                this.justificante = await _altaCuentasManager.ObtenerJustificanteAlta(InputParameter.IdOperacion);

                IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // A missing response or a missing payload leaves Filepath unset and skips saving
                // without raising an error.
                if (this.justificante != null && this.justificante.Justificante != null)
                {
                    Filepath = await _documentManager.SaveFileFromByteArray(this.justificante.Justificante, this.justificante.NombreDocumento);
                }

                  // The completion state is recorded even when no receipt was saved, but not when
                  // an earlier step threw.
                  RegistrarConfirmacionContratacionCuentaCorrienteFlat();
            }
            catch (Exception exception)
            {
                // Loading failures are passed with true, while the command handlers pass false.
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }

        }

        #region Commands
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand());
                return _guardarJustificanteCommand;
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses the bytes fetched in Initialize; no new request is made here.
                if (this.justificante != null && this.justificante.Justificante != null)
                {
                    IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    string nombreFichero = "JustificanteAltaCuentaCorriente";
                    // The file name gets the current day as day, month and four-digit year without
                    // separators, followed by the pdf extension.
                    await _documentManager.OpenPdf(this.justificante.Justificante, nombreFichero + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Alta Cuenta Corriente");

                      // Tracked only after OpenPdf completes without throwing.
                      this.RegistrarJustificanteContratacionCuentaCorrienteFlat();
                }
                else
                {
                    // Without receipt bytes, an alert with the shared error title and OK text is
                    // shown instead, and nothing is tracked.
                    await _navigationService.ShowAlertDialogAsync("MensajeError",
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VerContratoCommand
        {
            get
            {
                _verContratoCommand = _verContratoCommand ?? new MvxAsyncCommand(async () => await ExecuteVerContratoCommand(), () => CanExecuteVerContratoCommand());
                return _verContratoCommand;
            }
        }

        private async Task ExecuteVerContratoCommand()
        {
            try
            {
                // IsBusyDocumento is cleared in finally, so a failed request or a failed open does
                // not leave the indicator on.
                IsBusyDocumento = true;
                var contratoResponse = await Mvx.IoCProvider.Resolve<IAltaCuentasManager>().ObtenerContratoAlta(InputParameter.IdOperacion);
                IDocumentManager _documentManagerService = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // Here the date prefix comes before the document name returned with the contract.
                await _documentManagerService.OpenPdf(contratoResponse.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + contratoResponse.NombreDocumento, "Contrato");

                 this.RegistrarContratoContratacionCuentaCorrienteFlat();

            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteVerContratoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand());
                return _verResumenCommand;
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Copies the arguments field by field, including Flat, so the summary screen
                // receives the same analytics data.
                ContratacionCuentaCorrienteResumenViewModelArgs viewModelArgs = new ContratacionCuentaCorrienteResumenViewModelArgs
                {
                    IdOperacion = this.InputParameter.IdOperacion,
                    Titular = this.InputParameter?.Titular,
                    DNI = this.InputParameter?.DNI,
                    FechaContratacion = this.InputParameter?.FechaContratacion,
                    NumeroCuenta = this.InputParameter?.NumeroCuenta,
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionCuentaCorrienteResumenViewModel, ContratacionCuentaCorrienteResumenViewModelArgs>(viewModelArgs);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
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
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
                return _irAInicioCommand;
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Returns to the root view through a presentation hint instead of closing this
                // view model.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
        #endregion

        #region Sesion30
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns no data layer; tracking on this screen goes through the explicit TrackState
            // calls below.
            return null;
        }

        /// <summary>
        /// Of the three states, only this one sets process step 3, the completed status and event
        /// 13 with the transaction id. Every Flat value is read null-safely, so missing Flat data
        /// passes nulls to the builder.
        /// </summary>
        private void RegistrarConfirmacionContratacionCuentaCorrienteFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                       .WithSubsections("cuentas", "contratacion cuenta corriente", "3 operacion ok", "", "", "")
                       .WithProductName(InputParameter?.Flat?.ProductName)
                       .WithProductType("cuentas")
                       .WithProductArea("particulares")
                       .WithProductCode(InputParameter?.Flat?.ProductCode)
                       .WithTransactionID(InputParameter?.Flat?.TransactionId)
                       .WithProcessStep("3")
                       .WithProcessType("contratacion")
                       .WithProcessName(InputParameter?.Flat?.ProcessName)
                       .WithProcessStatus(Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                       .WithProcessTerm("en solitario")
                       .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                       .WithEvent(13, InputParameter?.Flat?.TransactionId)
                       .Build());
        }

        /// <summary>
        /// Recorded when the receipt is opened. It differs from the contract state only in its
        /// subsection text.
        /// </summary>
        private void RegistrarJustificanteContratacionCuentaCorrienteFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                       .WithSubsections("cuentas", "contratacion cuenta corriente", "datos operacion", "", "", "")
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
        /// Recorded after the contract has been fetched and opened.
        /// </summary>
        private void RegistrarContratoContratacionCuentaCorrienteFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                       .WithSubsections("cuentas", "contratacion cuenta corriente", "detalle operacion", "", "", "")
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
