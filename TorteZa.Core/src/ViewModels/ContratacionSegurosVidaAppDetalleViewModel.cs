/*
 * Shows a summary of a life insurance contract built from the screen's arguments, then drives a
 * three-stage gate before the customer can continue. Opening each of the two documents, fetched
 * from ISegurosVidaManager by IdOperacion and shown through IDocumentManager, sets a read flag,
 * and the two flags together enable the accept toggles. The two accept flags together enable
 * ContinuarCommand, which asks the server to sign the pre-contractual documents and then navigates
 * to the Firmar screen or to the error screen. Initialize sends a step-start analytics event after
 * loading, and every failure path sends an error event through ErrorFlat before
 * HandleTalvotixError.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion identifies the operation whose documents are fetched and signed; CaseId is
    /// passed on to the signing screen.
    /// </summary>
    public class ContratacionSegurosVidaAppDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Supplies every displayed value in LoadDatos and is handed on unchanged to the Firmar
        /// screen.
        /// </summary>
        public ContratacionSegurosVidaAppItemViewModel ContratacionSeguros { get; set; }
        /// <summary>
        /// Sent to both document requests and to the signing request, so all three calls refer to
        /// the same operation.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public string CaseId { get; set; }
    }

    /// <summary>
    /// Summary screen: the customer must open both contract documents before the accept toggles are
    /// enabled, and must accept both before continuing to signing.
    /// </summary>
    public class ContratacionSegurosVidaAppDetalleViewModel : BaseReturnableWizardViewModel<
        ContratacionSegurosVidaAppDetalleViewModelArgs>
    {

        #region Bindings

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion
        public ContratacionSegurosVidaAppDetalleViewModel()
        {
        }

        /// <summary>
        /// The flags and acceptances start false and are never reset here, so a new instance always
        /// starts with Continuar disabled.
        /// </summary>
        public override async Task Initialize()
        {
            // Runs outside the try block, so an exception from the base initialization is not
            // reported through ErrorFlat.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy whether loading succeeds or throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Data is loaded before tracking, so a failure while loading is reported through
                // ErrorFlat and no step-start event is sent.
                LoadDatos();

                // Reached only if LoadDatos did not throw, so the step-start event and the error
                // event are never both sent from one Initialize call.
                DetalleOperacionFlat();
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reads only from InputParameter and calls no service, so it completes synchronously
        /// before tracking starts.
        /// </summary>
        private void LoadDatos()
        {
            #region Datos Seguro
            // Each localized text is a format string with the value as {0}; a missing value
            // formats as empty text.
            Nombre = string.Format(GetLocalizedText("Nombre"), InputParameter?.ContratacionSeguros?.DatosSeguro?.Nombre);
            Apellidos = string.Format(GetLocalizedText("Apellidos"), InputParameter?.ContratacionSeguros?.DatosSeguro?.Apellidos);
            NIF = string.Format(GetLocalizedText("NIF"), InputParameter?.ContratacionSeguros?.DatosSeguro?.NIF);
            FechaNacimiento = string.Format(GetLocalizedText("FechaNacimiento"), InputParameter?.ContratacionSeguros?.DatosSeguro?.FechaNacimiento);
            // string.Format with a plain format string formats numeric and date values with the
            // current culture, so amounts and the birth date follow the device's regional
            // settings.
            ImporteAsegurar = string.Format(GetLocalizedText("ImporteAsegurar"), InputParameter?.ContratacionSeguros?.DatosSeguro?.ImporteAsegurar);
            ImportePrima = string.Format(GetLocalizedText("ImportePrima"), InputParameter?.ContratacionSeguros?.DatosSeguro?.ImportePrima);
            PrimaAnual = string.Format(GetLocalizedText("PrimaAnual"), InputParameter?.ContratacionSeguros?.DatosSeguro?.PrimaAnual);
            FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter?.ContratacionSeguros?.DatosSeguro?.FormaPago);

            // The list is shown as received and is not copied.
            Beneficiarios = InputParameter?.ContratacionSeguros?.Beneficiarios;
            // The account fields are assigned as received, without a localized format string as
            // the fields above use.
            NumeroCuenta = InputParameter?.ContratacionSeguros?.NumeroCuenta;
            NombreCuenta = InputParameter?.ContratacionSeguros?.NombreCuenta;

            #endregion
        }

        #region Bindings

        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set { SetProperty(ref nombre, value); }
        }

        private string apellidos;
        public string Apellidos
        {
            get { return apellidos; }
            set { SetProperty(ref apellidos, value); }
        }

        private new string nif;
        public string NIF
        {
            get { return nif; }
            set { SetProperty(ref nif, value); }
        }

        private string fechaNacimiento;
        public string FechaNacimiento
        {
            get { return fechaNacimiento; }
            set { SetProperty(ref fechaNacimiento, value); }
        }

        private string importeAsegurar;
        public string ImporteAsegurar
        {
            get { return importeAsegurar; }
            set { SetProperty(ref importeAsegurar, value); }
        }

        private string importePrima;
        public string ImportePrima
        {
            get { return importePrima; }
            set { SetProperty(ref importePrima, value); }
        }

        private string primaAnual;
        public string PrimaAnual
        {
            get { return primaAnual; }
            set { SetProperty(ref primaAnual, value); }
        }

        private string formaPago;
        public string FormaPago
        {
            get { return formaPago; }
            set { SetProperty(ref formaPago, value); }
        }

        private IList<BeneficiarioItemViewModel> _Beneficiarios;
        public IList<BeneficiarioItemViewModel> Beneficiarios
        {
            get => _Beneficiarios;
            set => SetProperty(ref _Beneficiarios, value);
        }

        private string _NombreCuenta;
        public string NombreCuenta
        {
            get { return _NombreCuenta; }
            set { SetProperty(ref _NombreCuenta, value); }
        }

        private string _NumeroCuenta;
        public string NumeroCuenta
        {
            get { return _NumeroCuenta; }
            set { SetProperty(ref _NumeroCuenta, value); }
        }    


        private IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
        public IMvxAsyncCommand LeerDocumentoPreContractualCommand
        {
            get
            {
                // Created on first access and then reused, so the bound command and the one whose
                // CanExecuteChanged is raised are the same instance.
                return _leerDocumentoPrecontractualCommand ?? (_leerDocumentoPrecontractualCommand =
                    new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPreContractualCommand(),
                        () => CanExecuteLeerDocumentoPreContractualCommand()));
            }
        }

        /// <summary>
        /// Opening the document marks it as read; if fetching or opening throws, the flag stays
        /// false and the accept toggles stay disabled.
        /// </summary>
        private async Task ExecuteLeerDocumentoPreContractualCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // InputParameter is dereferenced without a null check here; if it is null the
                // exception is caught below and reported like any failed fetch.
                GetDocumentoInformacionPrecontractualResponse response =
                    await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDocumentoInformacionPrecontractual(
                        InputParameter.IdOperacion);

                // The saved file name is NombreDocumento, an underscore, eight date digits (two
                // for day, two for month, four for year) and ".pdf"; with a null response the name
                // part concatenates as empty, giving an underscore followed by the digits.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(
                     response?.Documento,
                     response?.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf",
                      response?.NombreDocumento);

                //Es un documento
                PrecontractualLeido = true;
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
            finally
            {
                // IsBusyDocumento is kept apart from IsBusy, so opening a document uses its own
                // busy indicator; finally clears it even when opening fails.
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Always true, so either document can be opened again; a repeat open sets the already true
        /// flag again.
        /// </summary>
        private bool CanExecuteLeerDocumentoPreContractualCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _leerInformacionPreviaCommand;
        public IMvxAsyncCommand LeerInforacionPreviaCommand
        {
            get
            {
                return _leerInformacionPreviaCommand ?? (_leerInformacionPreviaCommand =
                    new MvxAsyncCommand(async () => await ExecuteLeerInforacionPreviaCommand(),
                        () => CanExecuteLeerInforacionPreviaCommand()));
            }
        }

        /// <summary>
        /// Same flow as the pre-contractual document, for the prior contract information; it sets
        /// InforacionPreviaLeida.
        /// </summary>
        private async Task ExecuteLeerInforacionPreviaCommand()
        {
            try
            {
                IsBusyDocumento = true;
                GetDocumentoInformacionPreviaContratoResponse response =
                    await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDocumentoInformacionPreviaContrato(
                        InputParameter.IdOperacion);

                // Marks the prior information as read only after OpenPdf has returned without
                // throwing.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(
                     response?.Documento,
                     response?.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf",
                      response?.NombreDocumento);

                //Es un documento
                InforacionPreviaLeida = true;
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerInforacionPreviaCommand()
        {
            return true;
        }


        /// <summary>
        /// Both read flags gate the two accept commands, so each setter raises their
        /// CanExecuteChanged.
        /// </summary>
        private bool _PrecontractualLeido = false;
        public bool PrecontractualLeido
        {
            get => _PrecontractualLeido;
            set
            {
                // SetProperty runs before the refresh so that each CanExecute check reads the new
                // value; reading the command properties here also creates them if they were not
                // yet bound.
                SetProperty(ref _PrecontractualLeido, value);
                AceptarInformacionCommand.RaiseCanExecuteChanged();
                AceptarCondicionesGeneralesCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _InforacionPreviaLeida = false;
        public bool InforacionPreviaLeida
        {
            get => _InforacionPreviaLeida;
            set
            {
                // Either flag alone is not enough: each accept command checks both, so toggles
                // enable only when the second document has been opened.
                SetProperty(ref _InforacionPreviaLeida, value);
                AceptarInformacionCommand.RaiseCanExecuteChanged();
                AceptarCondicionesGeneralesCommand.RaiseCanExecuteChanged();
            }
        }


        private IMvxAsyncCommand _aceptarInformacionCommand;
        public IMvxAsyncCommand AceptarInformacionCommand
        {
            get
            {
                return _aceptarInformacionCommand ?? (_aceptarInformacionCommand =
                    new MvxAsyncCommand(async () => await ExecuteAceptarInformacionCommand(),
                        () => CanExecuteAceptarInformacionCommand()));
            }
        }

        /// <summary>
        /// Toggles acceptance on each tap rather than only setting it, so a second tap withdraws
        /// it.
        /// </summary>
        private async Task ExecuteAceptarInformacionCommand()
        {
            try
            {
                // Example: a first tap sets true, a second sets false, and each change
                // re-evaluates ContinuarCommand through the property setter.
                InformacionAceptada = !InformacionAceptada;
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Accepting is only possible once both documents have been opened.
        /// </summary>
        private bool CanExecuteAceptarInformacionCommand()
        {
            return PrecontractualLeido && InforacionPreviaLeida;
        }

        private bool _InformacionAceptada;
        public bool InformacionAceptada
        {
            get => _InformacionAceptada;
            set
            {
                // Acceptance changes whether the customer may continue, so ContinuarCommand is
                // re-evaluated.
                SetProperty(ref _InformacionAceptada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _aceptarCondicionesGeneralesCommand;
        public IMvxAsyncCommand AceptarCondicionesGeneralesCommand
        {
            get
            {
                return _aceptarCondicionesGeneralesCommand ?? (_aceptarCondicionesGeneralesCommand =
                    new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesGeneralesCommand(),
                        () => CanExecuteAceptarCondicionesGeneralesCommand()));
            }
        }

        /// <summary>
        /// Toggles CondicionesGeneralesAceptadas on each tap, exactly as
        /// ExecuteAceptarInformacionCommand does for InformacionAceptada.
        /// </summary>
        private async Task ExecuteAceptarCondicionesGeneralesCommand()
        {
            try
            {
                CondicionesGeneralesAceptadas = !CondicionesGeneralesAceptadas;
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteAceptarCondicionesGeneralesCommand()
        {
            // Uses the same rule as CanExecuteAceptarInformacionCommand, so the two accept toggles
            // always become enabled together.
            return PrecontractualLeido && InforacionPreviaLeida;
        }

        private bool _CondicionesGeneralesAceptadas;
        public bool CondicionesGeneralesAceptadas
        {
            get => _CondicionesGeneralesAceptadas;
            set
            {
                SetProperty(ref _CondicionesGeneralesAceptadas, value);
                // Together with InformacionAceptada, this is one of the two inputs to
                // CanExecuteContinuarCommand.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _ContinuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _ContinuarCommand ?? (_ContinuarCommand =
                    new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
                        () => CanExecuteContinuarCommand()));
            }
        }

        /// <summary>
        /// Signs the pre-contractual documents on the server before moving on; a rejected response
        /// goes to the error screen instead of signing.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // The request object is sent empty; the operation is identified only by
                // IdOperacion.
                BaseApiResponse responseFirma =
                   await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().FirmarDocumentosPrecontractuales(
                       InputParameter.IdOperacion, new FirmarDocumentosPrecontractualesRequest());

                // A null response would throw here and be handled by the catch block, so it ends
                // in the error report rather than in either navigation.
                if (!responseFirma.Rejected)
                {
                    // Forwards the contract data, operation id, case id and analytics data so the
                    // Firmar screen continues with the same operation and transaction.
                    ContratacionSegurosVidaAppFirmarViewModelArgs firmarArgs = new()
                    {
                        ContratacionSeguros = this.InputParameter.ContratacionSeguros,
                        IdOperacion = InputParameter.IdOperacion,
                        CaseId = InputParameter?.CaseId,
                        Flat = this.InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratacionSegurosVidaAppFirmarViewModel, ContratacionSegurosVidaAppFirmarViewModelArgs>(firmarArgs);
                }
                else {
                    // The error screen receives only the analytics data, so it can report against
                    // the same transaction.
                    ContratacionSegurosVidaAppErrorViewModelArgs errorArgs = new()
                    {
                        Flat = this.InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel, ContratacionSegurosVidaAppErrorViewModelArgs>(errorArgs);
                }
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
            finally 
            {
                // Runs after the awaited navigation has returned, or after the error has been
                // handled.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Continuing needs both the information and the general conditions accepted.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return InformacionAceptada && CondicionesGeneralesAceptadas;
        }

        /// <summary>
        /// Returns no data layer; this screen's analytics are sent instead through TrackState in
        /// DetalleOperacionFlat and ErrorFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Reports the start of step 4 (summary) of the contracting process to analytics, with the
        /// transaction data carried in Flat.
        /// </summary>
        private void DetalleOperacionFlat()
        {
            // The subsection values name the area, the process and the step, leaving the last
            // three slots empty; the event carries the same number as the process step together
            // with the transaction id.
            TrackState(new DataLayerBuilder()
                .WithSubsections
                    (
                        "seguros",
                        "contratacion seguro Renrara Personal",
                        "4 resumen",
                        "",
                        "",
                        ""
                    )
                .WithProductName("seguro Renrara Personal")
                .WithProductType("seguros")
                .WithProcessStep("4")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion seguro Renrara Personal")
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent
                    (
                        4,
                        InputParameter?.Flat?.TransactionId
                    )
                .Build());
        }

        /// <summary>
        /// Reports an error page to analytics with the error type and message taken from the
        /// exception.
        /// </summary>
        private void ErrorFlat(Exception ex)
        {
            // Unlike the step-start event, this sets no process step or status, and places the
            // exception's message in the fourth subsection slot.
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections
                    (
                        "seguros",
                        "contratacion seguro Renrara Personal",
                        "error",
                        DataLayerBuilder.GetErrorMessage(ex),
                        "",
                        ""
                    )
                .WithProductName("seguro Renrara Personal")
                .WithProductType("seguros")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion seguro Renrara Personal")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        #endregion
    }
}
