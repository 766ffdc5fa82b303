/*
 * Runs the last step of the car insurance contracting wizard, the confirmation screen. Initialize
 * first fetches the signed operation's receipt (justificante) through the insurance manager, keyed
 * by IdOperacionFirma. It writes the receipt to a PDF whose path lands in Filepath, then sends the
 * completion analytics. The commands let the user open the receipt again, move on to the summary
 * screen with the same wizard data, or jump back to the root view. Back navigation is routed to
 * that same root jump. Every command and Initialize sends its exceptions to HandleTalvotixError
 * instead of letting them escape.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CoreServices = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation input for the screen: DatosSeguroAuto supplies IdOperacionFirma and the payment
    /// preferences. Flat, used for analytics and forwarded to the summary, is not declared here, so
    /// it comes from BaseViewModelArgs.
    /// </summary>
    public class ContratacionSeguroAutoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }

    public class ContratacionSeguroAutoConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        protected readonly ISegurosAutoManager _segurosAutoManager;
        public ContratacionSeguroAutoConfirmacionViewModel()
        {
            // The manager comes from the IoC container when the object is built, so
            // ISegurosAutoManager must be registered before this view model is created.
            _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Needs InputParameter.DatosSeguroAuto to be non-null; otherwise the
                // NullReferenceException goes to the catch below and the analytics call is skipped
                // too.
                GetJustificanteSeguroAutomovilResponse? justificanteResponse = await _segurosAutoManager.GetJustificante(InputParameter.DatosSeguroAuto.IdOperacionFirma);

                IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (justificanteResponse != null && justificanteResponse.Justificante != null)
                {
                    // The file is only saved when both the response and its byte content exist;
                    // otherwise Filepath keeps its initial null.
                    Filepath = await documentManager.SaveFileFromByteArray(justificanteResponse.Justificante, justificanteResponse.Nombre + ".pdf");
                }

                // Reached only if the receipt fetch and save did not throw, so a failed retrieval
                // also means no completion event is tracked.
                RegistrarConfirmacionFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Clears the busy flag on both the success and the error path.
                IsBusy = false;
            }
        }

        private string filepath = null!;
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        #region Funcionalidades
        private IMvxAsyncCommand? _guardarJustificanteCommand;
        /// <summary>
        /// The command is created on first access and then reused; its CanExecute always returns
        /// true.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(),
            () => CanExecuteGuardarJustificanteCommand());

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;   

                // Asks the manager for the receipt again instead of reading the file saved during
                // Initialize, so each tap is a new request.
                GetJustificanteSeguroAutomovilResponse? justificanteResponse = await _segurosAutoManager.GetJustificante(InputParameter.DatosSeguroAuto.IdOperacionFirma);
                if (justificanteResponse != null && justificanteResponse.Justificante != null)
                {
                    IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The name gets an underscore plus the local date as two-digit day, two-digit
                    // month and four-digit year, giving Nombre_ddMMyyyy.pdf.
                    await documentManager.OpenPdf(justificanteResponse.Justificante, justificanteResponse.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificanteResponse.Nombre);
                }
                else
                {
                    // This message text is a literal, while the title and button come from the
                    // shared localized texts.
                    await _navigationService.ShowAlertDialogAsync("No ha sido posible obtener el justificante", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Uses IsBusyDocumento, a flag separate from IsBusy, so the document action has
                // its own busy state.
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand? _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(),
            () => CanExecuteVerResumenCommand());

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes the same DatosSeguroAuto and Flat objects on to the summary screen; a
                // null InputParameter yields null fields instead of an exception here.
                ContratacionSeguroAutoResumenViewModelArgs resumenArgs = new()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionSeguroAutoResumenViewModel, ContratacionSeguroAutoResumenViewModelArgs>(resumenArgs);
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

        private IMvxAsyncCommand? _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(),
            () => CanExecuteVolverAInicioCommand());

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // The presenter interprets RootViewPresentationHint to reset navigation to the
                // root view.
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back on this screen does not return to the previous wizard step; it runs the same root
        /// navigation as VolverAInicioCommand.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }
        #endregion
        /// <summary>
        /// Returns null from this override; the screen's tracking data is built in
        /// RegistrarConfirmacionFlat and sent through TrackState.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
        }

        public void RegistrarConfirmacionFlat()
        {
            // Each Flat value is read with ?., so a missing Flat gives null product and
            // transaction fields, but InputParameter itself must be set.
            var dlBuilder = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(
                    sub1: "seguros",
                    sub2: "seguro de auto",
                    sub3: "8 operacion ok",
                    sub4: "",
                    sub5: "",
                    sub6: "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("seguros")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter.Flat?.ProductCode)
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessStep("8")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion seguro de auto")
                .WithProcessStatus("completado");

            // If DatosSeguroAuto is null the whole ?. chain is null and the interpolation gives an
            // empty string; a null Simulacion or PreferenciasNuevaPoliza would still throw.
            TrackState(dlBuilder
                .WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}")
                .WithProcessTerm(InputParameter.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter.Flat?.TransactionId)
                .Build());
        }
    }
}
