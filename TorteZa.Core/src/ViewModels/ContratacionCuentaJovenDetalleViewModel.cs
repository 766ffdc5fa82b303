/*
 * Drives the details step of opening a youth account. On initialization it asks for an account
 * simulation for the current user and keeps the response, and its operation id is reused by the
 * document, signing and navigation calls. The user must open both the precontractual PDF and the
 * annex PDF. Each successful read sets a flag that re-evaluates the accept command, and accepting
 * toggles a flag that re-evaluates the next command. The next command signs the precontract and
 * navigates to the signature step with the holder data shown here. Analytics states are tracked
 * when the step starts and when the annex fails to load.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Takes its arguments as InputParameter, from which only Flat is read, both for analytics
    /// fields and to pass on to the next step.
    /// </summary>
    public class ContratacionCuentaJovenDetalleViewModel : BaseReturnableWizardViewModel<ContratacionCuentaJovenDetalleViewModelArgs>
    {
        private readonly IAltaCuentasManager _altaCuentasManager;
        private readonly IDocumentManager _documentManager;
        /// <summary>
        /// Assigned only in Initialize, and stays null if the simulation call throws.
        /// </summary>
        private SimularAltaCuentaResponse simulacion;
        private string _titular;
        private string _DNI;
        private string _fechaContratacion;
        /// <summary>
        /// Both read flags must be true before AceptarPrecontratoCommand can run, and each turns
        /// true only after its PDF opened without an exception.
        /// </summary>
        private bool _documentoPrecontractualLeido;
        private IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
        private bool _documentoAnexoLeido;
        private IMvxAsyncCommand _leerDocumentoAnexoCommand;
        /// <summary>
        /// Toggled by AceptarPrecontratoCommand, and it alone gates SiguienteCommand.
        /// </summary>
        private bool _condicionesAceptadas;
        private IMvxAsyncCommand _aceptarPrecontratoCommand;
        private IMvxAsyncCommand _siguienteCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionCuentaJovenDetalleViewModel()
        {
            // Both services are resolved from the MvvmCross IoC container at construction, so they
            // must be registered before this view model is created.
            _altaCuentasManager = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasManager>();
            _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        public override async Task Initialize()
        {
            // Base initialization is awaited before the busy flag and title are set.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The simulation is requested with the logged-in user's name and the youth account
                // type, and the returned IdOperacion identifies the operation for every later
                // server call on this screen.
                var response = await _altaCuentasManager.SimularAltaCuenta(new SimularAltaCuentaRequest()
                {
                    NombreCreador = App.Usuario.Nombre,
                    TipoCuenta = TipoCuentaGeneral.CuentaJoven
                });
                simulacion = response;

                // Data loading and start tracking run only when the simulation succeeded, because
                // any exception skips both and goes to the error handler.
                LoadData();

                RegistrarInicioContratacionCuentaJovenFlat();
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

        private void LoadData()
        {
            this.Titular = App.Usuario.Nombre;
            this.DNI = App.Usuario.NIF;
            // The date comes from the device clock when the screen loads, and this same text is
            // later sent to the signature step as the contract date.
            this.FechaContratacion = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper();
        }

        public string Titular
        {
            get
            {
                return _titular;
            }
            set
            {
                SetProperty(ref _titular, value);
            }
        }

        public string DNI
        {
            get
            {
                return _DNI;
            }
            set
            {
                SetProperty(ref _DNI, value);
            }
        }

        public string FechaContratacion {
            get
            {
                return _fechaContratacion;
            }
            set
            {
                SetProperty(ref _fechaContratacion, value);
            }
        }

        public bool DocumentoPrecontractualLeido
        {
            get
            {
                return _documentoPrecontractualLeido;
            }
            set
            {
                SetProperty(ref _documentoPrecontractualLeido, value);
                // The accept command reads both flags in its CanExecute, so every change here must
                // notify it; the getter creates the command if it does not exist yet.
                AceptarPrecontratoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand LeerDocumentoPrecontractualCommand
        {
            get
            {
                // Created lazily on first access and cached, and its predicate always allows it,
                // so the document can be opened again any number of times.
                _leerDocumentoPrecontractualCommand = _leerDocumentoPrecontractualCommand ?? new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPrecontractualCommand(),
                    () => CanExecuteLeerDocumentoPrecontractualCommand());
                return _leerDocumentoPrecontractualCommand;
            }
        }

        private async Task ExecuteLeerDocumentoPrecontractualCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // Fetches the precontract for the simulated operation and hands its content to the
                // document manager to open as a PDF, with the file name suffixed by the current
                // day, month and year written without separators.
                var document = await _altaCuentasManager.ObtenerPreContratoAlta(simulacion.IdOperacion);
                await _documentManager.OpenPdf(document.Documento, "DocumentoPrecontractualCuentaJoven_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Alta Cuenta Joven Documento Precontractual");
                // Set only after OpenPdf returns, so a failed fetch or open leaves acceptance
                // disabled.
                DocumentoPrecontractualLeido = true;

            }
            catch (Exception ex)
            {
                // Resetting to false also turns acceptance off again when an earlier read had
                // succeeded.
                DocumentoPrecontractualLeido = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerDocumentoPrecontractualCommand()
        {
            return true;
        }

        public bool DocumentoAnexoLeido
        {
            get
            {
                return _documentoAnexoLeido;
            }
            set
            {
                SetProperty(ref _documentoAnexoLeido, value);
                AceptarPrecontratoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand LeerDocumentoAnexoCommand
        {
            get
            {
                _leerDocumentoAnexoCommand = _leerDocumentoAnexoCommand ?? new MvxAsyncCommand(async () => await ExecuteLeerDocumentoAnexoCommand(),
                    () => CanExecuteLeerDocumentoAnexoCommand());
                return _leerDocumentoAnexoCommand;
            }
        }

        private async Task ExecuteLeerDocumentoAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // Same flow as the precontract, but it fetches the annex document for the same
                // operation id.
                var document = await _altaCuentasManager.ObtenerPreAnexoAlta(simulacion.IdOperacion);
                await _documentManager.OpenPdf(document.Documento, "DocumentoAnexoCuentaJoven_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Alta Cuenta Joven Anexo");
                DocumentoAnexoLeido = true;

            }
            catch (Exception ex)
            {
                // The analytics error state, which carries the exception message, is tracked
                // before the flag is reset and the shared handler runs.
                RegistrarErrorContratacionCuentaJovenFlat(ex.Message);
                DocumentoAnexoLeido = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerDocumentoAnexoCommand()
        {
            return true;
        }

        public bool CondicionesAceptadas
        {
            get
            {
                return _condicionesAceptadas;
            }
            set
            {
                SetProperty(ref _condicionesAceptadas, value);
                // SiguienteCommand checks only this flag, so it must be notified on every change.
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AceptarPrecontratoCommand
        {
            get
            {
                _aceptarPrecontratoCommand = _aceptarPrecontratoCommand ?? new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesCommand(),
                    () => CanExecuteAceptarCondicionesCommand());
                return _aceptarPrecontratoCommand;
            }
        }

        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                // Each run flips acceptance, so a second tap clears it and disables
                // SiguienteCommand again.
                CondicionesAceptadas = !CondicionesAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAceptarCondicionesCommand()
        {
            // These flags turn false again only when a later read of the same document fails.
            return DocumentoPrecontractualLeido && DocumentoAnexoLeido;
        }


        public IMvxAsyncCommand SiguienteCommand
        {
            get
            {
                // Lazily created and cached like the other commands, with its enabled state taken
                // from CanExecuteSiguienteCommand.
                _siguienteCommand = _siguienteCommand ?? new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(),
                    () => CanExecuteSiguienteCommand());
                return _siguienteCommand; }
        }

        private async Task ExecuteSiguienteCommand()
        {
            try
            {
                IsBusy = true;
                // The precontract is signed with an empty request before navigating, and if
                // signing throws, navigation is skipped and the error is handled.
                await _altaCuentasManager.FirmarPreContratoAlta(simulacion.IdOperacion, new FirmarPreContratoAltaCuentaRequest());
                // Holder, id number and contract date are passed on exactly as displayed, along
                // with the operation id and the incoming Flat analytics data.
                var args = new ContratacionCuentaJovenFirmaViewModelArgs()
                {
                    IdOperacion = simulacion.IdOperacion,
                    Titular = this.Titular,
                    DNI = this.DNI,
                    FechaContratacion = this.FechaContratacion,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionCuentaJovenFirmaViewModel, ContratacionCuentaJovenFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs once navigation has completed as well as after an error.
                IsBusy = false;
            }
        }

        private bool CanExecuteSiguienteCommand()
        {
            // Checks acceptance only, since the requirement that both documents were read is
            // enforced earlier by AceptarPrecontratoCommand.
            return CondicionesAceptadas;
        }

        //--------------------------------------------------
        //Implementación Adobe analytics
        //--------------------------------------------------
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null; //Se genera estado a estado
        }

        private void RegistrarInicioContratacionCuentaJovenFlat()
        {
            // Tracks step 1 of the contracting process as started, with event 1 tied to the
            // transaction id, and product and process fields are passed as null when
            // InputParameter or its Flat is null.
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta joven", "1 inicio", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarErrorContratacionCuentaJovenFlat(string error)
        {
            // The exception message goes into the page content type after the error: prefix and
            // also into the fourth subsection.
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + error)
                .WithSubsections("cuentas", "contratacion cuenta joven", "error", error, "", "")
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
    }
}
