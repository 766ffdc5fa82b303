/*
 * Runs the first step of the goals-account contracting flow. Initialize closes the screen with an
 * alert if the user already has a goals account. Otherwise it simulates the account creation and
 * loads informational texts. The simulation result is stored in simulacion, whose IdOperacion is
 * later used to fetch the precontract and annex PDFs and to sign them. Opening each document sets
 * a flag, and each flag's setter refreshes the CanExecute state of the commands that depend on it.
 * Acceptance is enabled only once both documents are read, and Continue only once acceptance is
 * on. Continue signs the pre-documents, then navigates to MetaFirmaViewModel.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members of its own. The Flat value read through InputParameter comes from
    /// BaseViewModelArgs.
    /// </summary>
    public class MetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaDetalleViewModelArgs()
        {
        }
    }
    public class MetaDetalleViewModel : BaseWizardViewModel<MetaDetalleViewModelArgs>
    {
        /// <summary>
        /// Null until LoadData completes. Its IdOperacion is the key for the precontract, annex and
        /// signing calls.
        /// </summary>
        SimularAltaCuentaMetasResponse? simulacion;

        public override bool OcultarToolbarInferior => false;

        /// <summary>
        /// Set only when the parametrisation flag asks for the informational message; otherwise it
        /// keeps its default value.
        /// </summary>
        string _remuneracionStr;
        public string RemuneracionStr
        {
            get => _remuneracionStr;
            set => SetProperty(ref _remuneracionStr, value);
        }

        string _NivelRiesgoDescripcion2;
        public string NivelRiesgoDescripcion2
        {
            get => _NivelRiesgoDescripcion2;
            set => SetProperty(ref _NivelRiesgoDescripcion2, value);
        }

        public MetaDetalleViewModel()
        {

        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // The title is looked up using the localization key "Title".
                this.Title = this.GetLocalizedText(nameof(this.Title));

                var file_service = Mvx.IoCProvider.Resolve<IFileService>();
                // Calls the file service to delete stored private data at the start of the flow.
                file_service.DeletePrivateData();

                // The account list is fetched before any simulation, so the existing-account check
                // can stop the flow first.
                var cuentasJaltatix = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

                // Each account's Iban is checked with EsCuentaMetas against the full list. A
                // single match shows the alert, closes this view and returns, so LoadData never
                // runs and simulacion stays null.
                if (cuentasJaltatix.Any(c => c.Iban.EsCuentaMetas(cuentasJaltatix)))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("YaTienesCuenta"), GetLocalizedText("YaTienesCuentaTitulo"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Close(this, default);
                    return;
                }

                // Must finish before any document or signing command runs, because those commands
                // read simulacion.IdOperacion.
                await LoadData();

                var parametros = await Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>().GetParametrizacionCuentaMetas();
                // Comparing with true covers both a null parametros and a null flag, so either
                // case skips the message.
                if (parametros?.VisibilidadMensajeInformativoContratacionValor == true)
                {
                    RemuneracionStr = parametros.MensajeInformativoContratacionTexto;
                }
                // The null-conditional argument lets string.Format receive null when parametros is
                // null. The format inserts an empty string in that case instead of throwing.
                NivelRiesgoDescripcion2 = string.Format(GetLocalizedText("NivelRiesgoDescripcion2"), parametros?.MaximoCubiertoPorFondoGarantiaDepositosEntidadesTexto);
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

        /// <summary>
        /// Only the user's full name from App.Usuario goes into the simulation request. The
        /// response replaces simulacion.
        /// </summary>
        private async Task LoadData()
        {
            var contrato = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();

            SimularAltaCuentaMetasRequest request = new SimularAltaCuentaMetasRequest
            {              
                NombreCreador = App.Usuario.NombreCompleto
            };

            var response = await contrato.SimularAltaCuentaMetas(request);
            this.simulacion = response; 
        }

        #region VerPrecontratoCommand
        IMvxAsyncCommand? _verPrecontratoCommand;
        public IMvxAsyncCommand VerPrecontratoCommand =>
            _verPrecontratoCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteVerPrecontratoCommand(); },
                canExecute: () => CanExecuteVerPrecontratoCommand());

        /// <summary>
        /// Backing field for PrecontractoLeido. Write through the property so dependent commands
        /// are refreshed.
        /// </summary>
        bool precontractoLeido;
        private async Task ExecuteVerPrecontratoCommand()
        {
            try
            {
                // Document work uses IsBusyDocumento, a busy flag separate from IsBusy.
                IsBusyDocumento = true;
                await this.MostrarPrecontrato();
                PrecontractoLeido = true;
            }
            catch (System.Exception ex)
            {
                // A failed open clears the read flag, which disables acceptance again even if the
                // precontract was read before. The annex path does not do this.
                PrecontractoLeido = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteVerPrecontratoCommand()
        {
            return true;
        }

        /// <summary>
        /// Fetches the precontract for the simulated operation. The file is named document name +
        /// "_" + ddMMyyyy + ".pdf", and the document name also serves as the viewer title.
        /// </summary>
        public async Task MostrarPrecontrato()
        {
            var srv = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
            var payload = await srv.ObtenerPreContratoAltaCuentaMetas(this.simulacion.IdOperacion);

            var document_manager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            await document_manager.OpenPdf(payload.Documento, payload.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf",payload.NombreDocumento);
        }

        /// <summary>
        /// After storing the value, the setter re-queries VerAnexoCommand and
        /// AceptarCondicionesCommand so bound controls update their enabled state.
        /// </summary>
        public bool PrecontractoLeido
        {
            get => precontractoLeido;
            set
            {
                SetProperty(ref precontractoLeido, value);
                VerAnexoCommand.RaiseCanExecuteChanged();             
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion    

        #region VerAnexoCommand
        IMvxAsyncCommand? _VerAnexoCommand;
        public IMvxAsyncCommand VerAnexoCommand =>
            _VerAnexoCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteVerAnexoCommand(); },
                canExecute: () => CanExecuteVerAnexoCommand());

        bool anexoLeido;
        private async Task ExecuteVerAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                await this.MostrarPreAnexo();
                // Set only after the PDF opens. A failure leaves the previous value in place.
                AnexoLeido = true;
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
        private bool CanExecuteVerAnexoCommand()
        {
            return true;
        }

        /// <summary>
        /// Same fetch-and-open sequence as MostrarPrecontrato, but for the annex document of the
        /// same operation.
        /// </summary>
        private async Task MostrarPreAnexo()
        {
            var srv = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
            var payload = await srv.ObtenerPreAnexoAltaCuentaMetas(this.simulacion.IdOperacion);

            var document_manager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            await document_manager.OpenPdf(payload.Documento, payload.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", payload.NombreDocumento);
        }

        /// <summary>
        /// Changing this flag re-queries AceptarCondicionesCommand, which needs both documents
        /// read.
        /// </summary>
        public bool AnexoLeido
        {
            get => anexoLeido;
            set
            {
                SetProperty(ref anexoLeido, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region AceptarCondicionesCommand
        IMvxAsyncCommand? _aceptarCondicionesCommand;
        public IMvxAsyncCommand AceptarCondicionesCommand =>
            _aceptarCondicionesCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteAceptarCondicionesCommand(); },
                canExecute: () => CanExecuteAceptarCondicionesCommand());

        bool aceptado;
        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                // Toggles acceptance, so a second press unchecks it. The Aceptado setter then
                // disables ContinuarCommand.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteAceptarCondicionesCommand()
        {
            // Both flags must be true. For example, with only the precontract read this returns
            // false and the acceptance control stays disabled.
            return this.AnexoLeido && this.PrecontractoLeido;
        }

        public bool Aceptado
        {
            get => aceptado;
            set
            {
                SetProperty(ref aceptado, value);
                // Re-queries ContinuarCommand, whose enabled state depends only on this flag.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region ContinuarCommand

        private IMvxAsyncCommand? _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand =>
           _continuarCommand ??= new MvxAsyncCommand(
               execute: async () => { await ExecuteContinuarCommand(); },
               canExecute: () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var srv = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();
                // Signing must succeed before navigation. If it throws, the catch handles the
                // error and the user stays on this screen.
                await srv.FirmarPreDocumentosAltaCuentaMetas(this.simulacion.IdOperacion);

                // The next screen receives the simulation's operation id and the same Flat data
                // received by this screen.
                var p = new MetaFirmaViewModelArgs()
                {
                    IdOperacion = this.simulacion.IdOperacion,
                    Flat = this.InputParameter.Flat
                };
                await _navigationService!.Navigate<MetaFirmaViewModel, MetaFirmaViewModelArgs>(p);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");

            }
            finally
            {
                IsBusyDocumento = false;

            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return Aceptado;
        }

        #endregion

        /// <summary>
        /// Reports this screen as step 1 with status started, sending event 1 with the transaction
        /// id. A null InputParameter or Flat gives a null id.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
                  .WithSubsections("mis finanzas", "mis metas", "contratacion cuenta metas", "1 aceptacion condiciones", "", "")
                  .WithProductType("cuentas")
                  .WithProductName("cuenta ahorro metas")
                  .WithProcessType("contratacion")
                  .WithProcessName("contratacion cuenta metas")
                  .WithProcessStep("1")
                  .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                  .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                  .WithProcessOrigin("mis finanzas")
                  .WithEvent(1, this.InputParameter?.Flat?.TransactionId)
                  .Build();
        }

    }
}
