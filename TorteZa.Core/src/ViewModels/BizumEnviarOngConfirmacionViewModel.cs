/*
 * Drives the last, completed step of a Bizum send. Initialize fills the title, the validated
 * recipient list and a description with the individual amount, and sends the completion analytics.
 * It then fetches the receipt for IdOperacion and writes its bytes to a file whose path is stored
 * in Filepath. The fetched receipt stays in a field, so GuardarJustificanteCommand can open it as
 * a PDF later without another request. VerResumenCommand moves on to the summary screen with the
 * same operation data, while IrAInicioCommand, also used for back navigation, leaves the flow for
 * the root view.
 */
using TorteZa.Core.Services;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation screen: the operation data shared along the wizard plus the
    /// identifier of the operation whose receipt is fetched.
    /// </summary>
    public class BizumEnviarOngConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Initialize reads DestinatariosValidados and ImporteIndividual from this object; the
        /// detail step's ContinuarCommand fills DestinatariosValidados before the flow reaches
        /// here.
        /// </summary>
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
        /// <summary>
        /// Must hold a GUID string: Initialize passes it to new Guid, which throws on null or a
        /// malformed value, and that error goes to HandleTalvotixError.
        /// </summary>
        public string IdOperacion { get; internal set; }

    }

    public class BizumEnviarOngConfirmacionViewModel : BaseReturnableWizardViewModel<BizumEnviarOngConfirmacionViewModelArgs>
    {

        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Receipt fetched once in Initialize and reused by ExecuteGuardarJustificanteCommand; it
        /// stays null if the fetch failed or returned nothing.
        /// </summary>
        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones.ObtenerJustificanteOperacionEnvioPagoBizumResponse justificante;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Null-conditional chain: a missing DatosOperacion or list leaves Destinatarios
                // null instead of throwing; ToList copies the items into a new list.
                Destinatarios = InputParameter?.DatosOperacion?.DestinatariosValidados?.ToList();
                // Unlike the previous line, this dereferences DatosOperacion directly, so a null
                // here throws and goes to HandleTalvotixError before the analytics and receipt
                // fetch run.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.DatosOperacion.ImporteIndividual);

                //Analytics
                BizumEnviarOngConfirmacionFlat();

                // Analytics are sent before this call, so the completion step is tracked even if
                // the receipt request fails.
                justificante = await Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>().ObtenerJustificanteOperacionEnvioPagoBizum(new Guid(InputParameter.IdOperacion));

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // Both the response and its byte array must be present; otherwise no file is
                // written and Filepath keeps its previous value.
                if (justificante != null && justificante.Justificante != null)
                {
                    Filepath = await documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreDocumento);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                // Runs on success and failure alike, so the busy indicator is always cleared.
                IsBusy = false;
            }
        }

        protected override bool IsNonReturnableCheckpoint => true;

        private IList<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
        public IList<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set
            {
                SetProperty(ref _Destinatarios, value);
            }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get => _Descripcion;
            set { SetProperty(ref _Descripcion, value); }
        }


        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {

            get
            {

                // Created on first access and cached. CanExecute is always true, and the false
                // argument disallows concurrent runs, so a second tap while navigation is pending
                // is ignored.
                return _verResumenCommand ?? (this._verResumenCommand = new MvxAsyncCommand(
                    async () => await ExecuteVerResumenCommand(),
                    () => this.CanExecuteVerResumenCommand(),
                    false));
            }
        }
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Only DatosOperacion is forwarded; the Flat analytics data is not copied into the
                // summary arguments.
                BizumEnviarOngResumenViewModelArgs bundle = new BizumEnviarOngResumenViewModelArgs()
                {
                    DatosOperacion = this.InputParameter?.DatosOperacion,
                };
                await _navigationService.Navigate<BizumEnviarOngResumenViewModel, BizumEnviarOngResumenViewModelArgs>(bundle);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;

        }



        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {

            get
            {

                return _irAInicioCommand ?? (this._irAInicioCommand = new MvxAsyncCommand(
                    async () => await ExecuteIrAInicioCommand(),
                    () => this.CanExecuteIrAInicioCommand(),
                    false));
            }
        }
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Changes presentation to the root view rather than closing this screen, so the
                // whole wizard is left at once.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;

        }

        /// <summary>
        /// Returns null; this screen's analytics are sent through TrackState in
        /// BizumEnviarOngConfirmacionFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void BizumEnviarOngConfirmacionFlat()
        {
            // Marks step 4 as "completado". Every Flat value is read null-conditionally, so a
            // missing Flat sends nulls, and the event receives an empty string when there is no
            // TransactionId.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "operaciones bizum", "4 operacion ok")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessStatus("completado")
                .WithProcessStep("4")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithEvent(13, InputParameter?.Flat?.TransactionId ?? "")
                .Build());
        }

        /// <summary>
        /// Going back from this screen runs the same path as IrAInicioCommand, so the user lands on
        /// the root view instead of the signature step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

        private string _Filepath;
        public string Filepath
        {
            get => _Filepath;
            set => SetProperty(ref _Filepath, value);
        }


        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {

            get
            {

                return _guardarJustificanteCommand ?? (this._guardarJustificanteCommand = new MvxAsyncCommand(
                    async () => await ExecuteGuardarJustificanteCommand(),
                    () => this.CanExecuteGuardarJustificanteCommand(),
                    false));
            }
        }
        /// <summary>
        /// Works only with the receipt cached by Initialize; if that fetch failed, the command does
        /// nothing apart from toggling IsBusyDocumento.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {

                IsBusyDocumento = true;
                if (justificante != null && justificante.Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    // The file name is NombreDocumento, an underscore, the current local date as
                    // day, month and four-digit year without separators, and ".pdf", for example
                    // "X" becomes "X_ddMMyyyy.pdf" with the date filled in.
                    await documentManager.OpenPdf(justificante.Justificante, justificante.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.NombreDocumento);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {

                // Cleared in finally so the document busy indicator resets even when opening the
                // PDF throws.
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;

        }
    }
}
