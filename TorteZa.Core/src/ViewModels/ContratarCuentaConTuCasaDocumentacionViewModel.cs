/*
 * Runs the documentation step of the account contracting flow. Initialization loads the parameters
 * text and a simulation, whose IdOperacion then drives every later request. The user must open
 * both the pre-contract and its annex; each successful open sets a flag. The two flags together
 * enable AceptarCondicionesCommand, which toggles acceptance, and acceptance alone enables
 * ContinuarCommand. Continuing first signs the read pre-documents on the server and only then
 * navigates to the signing screen with the same operation id and Flat data. Step-2 analytics is
 * sent once, during initialization.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Presenters;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaDocumentacionViewModelArgs : BaseViewModelArgs
    {
    }
    public class ContratarCuentaConTuCasaDocumentacionViewModel : BaseReturnableWizardViewModel<ContratarCuentaConTuCasaDocumentacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        private readonly IContratarCuentaConTuCasaManager _contratarCuentaConTuCasaManager;
        private readonly IDocumentManager _documentManager;
        /// <summary>
        /// Set by Simular during Initialize and read by every document and continue command. If
        /// initialization failed before it was set, it stays null and those commands throw into
        /// their own catch.
        /// </summary>
        private SimularAltaCuentaConTuCasaResponse simulacion;

        #region Constructor
        public ContratarCuentaConTuCasaDocumentacionViewModel()
        {
            _contratarCuentaConTuCasaManager = MvvmCross.Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>();
            _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        }
        #endregion

        #region Inicializar
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                GetParametrizacionCuentaConTuCasaResponse parametrizacion = await _contratarCuentaConTuCasaManager.GetParametrizacionCuentaContucasa();
                // PromocionCuantiaTexto fills the format placeholder; with a null parametrizacion
                // it is null, which string.Format renders as empty text.
                ConoceAnexoPrecontrato = string.Format(GetLocalizedText("ConoceAnexoPrecontrato"), parametrizacion?.PromocionCuantiaTexto);
                // The simulation runs after the parameters request, not in parallel. It must
                // succeed before tracking is sent, since an exception skips
                // DocumentacionCuentaConTuCasaFlat.
                simulacion = await _contratarCuentaConTuCasaManager.Simular();
                DocumentacionCuentaConTuCasaFlat();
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
        #endregion

        #region Propiedades
        string _ConoceAnexoPrecontrato;
        public string ConoceAnexoPrecontrato
        {
            get => _ConoceAnexoPrecontrato; set => SetProperty(ref _ConoceAnexoPrecontrato, value);
        }
        bool _precontratoLeido;
        public bool PrecontratoLeido
        {
            get => _precontratoLeido;
            set
            {
                SetProperty(ref _precontratoLeido, value);
                // Re-evaluates the accept command whenever a read flag changes, because its
                // CanExecute reads both flags.
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Commands
        IMvxAsyncCommand _leerPrecontratoCommand;
        public IMvxAsyncCommand LeerPrecontratoCommand => _leerPrecontratoCommand ??= new MvxAsyncCommand(async () => await ExecuteLeerPrecontratoCommand());

        private async Task ExecuteLeerPrecontratoCommand()
        {
            try
            {
                IsBusyDocumento = true;                
                ObtenerPreContratoAltaCuentaConTuCasaResponse preContrato = await _contratarCuentaConTuCasaManager.ObtenerPrecontratoAlta(simulacion.IdOperacion);
                // The flag is set only when the document has bytes and OpenPdf returns without
                // throwing, so an empty document leaves the accept step locked. A null preContrato
                // throws and is caught below.
                if(preContrato.Documento is not null && preContrato.Documento.Any())
                {
                    await _documentManager.OpenPdf(preContrato.Documento, $"{preContrato.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", preContrato.NombreDocumento);
                    PrecontratoLeido = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        bool _anexoLeido;
        public bool AnexoLeido
        {
            get => _anexoLeido;
            set
            {
                SetProperty(ref _anexoLeido, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }
        IMvxAsyncCommand _leerAnexoCommand;
        public IMvxAsyncCommand LeerAnexoCommand => _leerAnexoCommand ??= new MvxAsyncCommand(async () => await ExecuteLeerAnexoCommand());

        private async Task ExecuteLeerAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                ObtenerAnexoPreContratoAltaCuentaConTuCasaResponse anexo = await _contratarCuentaConTuCasaManager.ObtenerPreanexoAlta(simulacion.IdOperacion);
                // Same rule as the pre-contract: only a non-empty annex that opens without
                // throwing counts as read.
                if (anexo.Anexo is not null && anexo.Anexo.Any())
                {
                    await _documentManager.OpenPdf(anexo.Anexo, $"{anexo.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", anexo.NombreDocumento);
                    AnexoLeido = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        bool _condicionesAceptadas;
        public bool CondicionesAceptadas
        {
            get => _condicionesAceptadas;
            set
            {
                SetProperty(ref _condicionesAceptadas, value);
                // Continuing depends only on acceptance, so it is re-evaluated here rather than in
                // the read flags' setters.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand _aceptarCondicionesCommand;
        public IMvxCommand AceptarCondicionesCommand => _aceptarCondicionesCommand ??= new MvxCommand(ExecuteAceptarCondicionesCommand, CanExecuteAceptarCondicionesCommand);

        private void ExecuteAceptarCondicionesCommand()
        {
            // Toggles, so a second tap withdraws acceptance and disables ContinuarCommand again.
            // This class never clears the read flags, so once both are set, acceptance stays
            // available.
            CondicionesAceptadas = !CondicionesAceptadas;
        }
        private bool CanExecuteAceptarCondicionesCommand()
        {
            return PrecontratoLeido && AnexoLeido;
        }

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // Signing must succeed before navigating. If it throws, the catch reports the
                // error and the user stays on this screen.
                await _contratarCuentaConTuCasaManager.FirmarPreDocumentosLeidos(simulacion.IdOperacion);
                // Unlike the confirmation screen's string id, this argument carries the Guid from
                // the simulation directly.
                var args = new ContratarCuentaConTuCasaFirmaViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    IdOperacion = simulacion.IdOperacion
                };
                await _navigationService.Navigate<ContratarCuentaConTuCasaFirmaViewModel, ContratarCuentaConTuCasaFirmaViewModelArgs>(args);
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
        private bool CanExecuteContinuarCommand()
        {
            return CondicionesAceptadas;
        }
        #endregion
        /// <summary>
        /// Returns null; analytics for this step goes through TrackState in
        /// DocumentacionCuentaConTuCasaFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the in-progress state for step 2 with event 2. The transaction, term and origin
        /// values come from Flat and are null when it is absent.
        /// </summary>
        private void DocumentacionCuentaConTuCasaFlat()
        {
            TrackState(new DataLayerBuilder()
                 .WithSubsections(
                     "cuentas",
                     "contratacion cuenta con tu casa",
                     "2 informacion contractual",
                     "",
                     "",
                     ""
                 )
                 .WithProductName("cuenta con tu casa")
                 .WithProductType("cuentas")
                 .WithProductCode("")
                 .WithTransactionID(InputParameter?.Flat?.TransactionId)
                 .WithProcessStep("2")
                 .WithProcessType("contratacion")
                 .WithProcessName("contratacion cuenta con tu casa")
                 .WithProcessStatus("en curso")
                 .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                 .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                 .WithEvent(2, InputParameter?.Flat?.TransactionId)
                 .Build());
        }
    }
}
