/*
 * Shows the confirmation screen at the end of the goals-account contracting flow and offers three
 * actions. The operation id and Flat data arrive in InputParameter. Viewing the summary forwards
 * both values to MetaResumenViewModel. Downloading the receipt turns the id into a Guid, fetches
 * the PDF through the contracting manager and opens it. Closing, and back navigation, go to
 * MisFinanzasViewModel with the goals tab selected. GenerarDataLayer reports this screen to
 * analytics as step 3 with status completed.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Duende.IdentityModel.OidcConstants;
using static TorteZa.Core.ViewModels.MetaDetalleViewModel;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The base wizard view model supplies InputParameter, IsBusy, CargandoStr, _navigationService
    /// and HandleTalvotixError, which every method here relies on.
    /// </summary>
    public class MetaConfirmacionViewModel : BaseWizardViewModel<MetaConfirmacionViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Resolved from the IoC container once, in the constructor, and used only by the receipt
        /// download.
        /// </summary>
        private readonly IContratarCuentaMetasManager _altaMetaManager;

        public MetaConfirmacionViewModel()
        {
            _altaMetaManager = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
        }

        /// <summary>
        /// The busy flag is raised and then cleared in finally, so the screen never stays marked
        /// busy after initialisation, even if something throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;            
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Ver resumen command

        IMvxAsyncCommand? _verResumenCommand;
        /// <summary>
        /// Built lazily and cached in the field, so every binding reads the same command instance.
        /// </summary>
        public IMvxAsyncCommand VerResumenCommand =>
            _verResumenCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteVerResumenCommand(); },
                canExecute: () => CanExecuteVerResumenCommand());

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary screen receives the same operation id and Flat data. This keeps it
                // on the same contracting operation and the same analytics transaction.
                var p = new MetaResumenViewModelArgs
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Flat = InputParameter.Flat
                };
                await _navigationService.Navigate<MetaResumenViewModel, MetaResumenViewModelArgs>(p);
              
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

        #endregion

        #region CerrarCommand

        private IMvxAsyncCommand? _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand =>
            _cerrarCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteCerrarCommand(); });

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // TabMetaSeleccionado makes MisFinanzas open on its goals tab instead of its
                // default tab.
                var p = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true};
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(p);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }


        #endregion

        #region DescargarAnexoCommand

        private IMvxAsyncCommand? descargarAnexoCommand;

        public IMvxAsyncCommand DescargarAnexoCommand =>
            this.descargarAnexoCommand ??= new MvxAsyncCommand(
                execute: async () => { await this.ExecuteDescargarAnexoCommand(); });

        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                // The loading text stays visible during the fixed 3.5-second wait and the receipt
                // request that follows.
                IsBusy = true;
                CargandoStr = GetLocalizedText("GenerandoJustificante");
                await Task.Delay(3500);

                // The Guid constructor throws on a malformed id. The catch below then handles it
                // like any other download failure.
                var payload = await this._altaMetaManager.GetJustificanteAltaCuentaMetas(new Guid(InputParameter.IdOperacion));
                // The loading text is cleared once the payload has arrived and before the PDF
                // viewer opens.
                CargandoStr = string.Empty;
                var the_document_manager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name is the document name, an underscore, the local date as ddMMyyyy,
                // then ".pdf". The localized "Anexo" text is passed as the third argument.
                await the_document_manager.OpenPdf(payload.Justificante, payload.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the busy indicator is always released after a
                // download attempt.
                IsBusy = false;
            }
        }

        #endregion

        /// <summary>
        /// Back navigation does not pop the wizard. Like CerrarCommand, it navigates forward to
        /// MisFinanzas on the goals tab.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var p = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(p);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// The transaction id comes through null-conditional access, so a missing InputParameter or
        /// Flat yields null rather than an exception. Event 13 carries that same id.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
                   .WithSubsections("mis finanzas", "mis metas", "contratacion cuenta metas", "3 operación ok", "", "")
                   .WithProductType("cuentas")
                   .WithProductName("cuenta ahorro metas")
                   .WithProcessType("contratacion")
                   .WithProcessName("contratacion cuenta metas")
                   .WithProcessStep("3")
                   .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                   .WithProcessOrigin("mis finanzas")
                   .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                   .WithEvent(13, this.InputParameter?.Flat?.TransactionId)
                   .Build();
        }
    }
}
