/*
 * Shows the final summary of a life-insurance contract built from the data passed in
 * InputParameter. It loads the policy holder, amounts, payment form, effective date, beneficiaries
 * and account during Initialize. It then sends a summary analytics state. Two commands fetch the
 * conditions and health-questionnaire PDFs through ISegurosVidaManager and open them with
 * IDocumentManager. A third command, also used on cancel, returns the app to its root view. Any
 * failure is first tracked through ErrorFlat and then passed to HandleTalvotixError.
 */
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppResumenViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppResumenViewModelArgs>
    {
        /// <summary>
        /// Overrides a member of the wizard base class with true. The welcome step of this flow
        /// returns false, and the base class decides what the value does.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionSegurosVidaAppResumenViewModel()
        {
        }

        private IMvxAsyncCommand _descargarCondicionesCommand;
        private IMvxAsyncCommand _descargarCuestionarioSaludCommand;
        private string nombre;
        private string apellidos;
        private string nif;
        private string fechaNacimiento;
        private AmountViewModel importeAsegurar;
        private AmountViewModel importePrima;
        private AmountViewModel primaAnual;
        private string formaPago;

        /// <summary>
        /// Runs base initialization first. Then, under IsBusy, it sets the title, copies the data
        /// and tracks the summary state. If LoadDatos throws, the summary state is not sent.
        /// Instead the error is tracked and handed to HandleTalvotixError with true, whereas the
        /// command handlers pass false. The finally block clears IsBusy on both paths.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                //cargar datos
                LoadDatos();

                //adobe
                ResumenOperacionFlat();

            }
            catch (System.Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, true, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Every value goes through a null-conditional chain, so a missing InputParameter,
        /// ContratacionSeguros or DatosSeguro leaves the matching properties null rather than
        /// throwing.
        /// </summary>
        private void LoadDatos()
        {
            Nombre = InputParameter?.ContratacionSeguros?.DatosSeguro?.Nombre;
            Apellidos = InputParameter?.ContratacionSeguros?.DatosSeguro?.Apellidos;
            NIF = InputParameter?.ContratacionSeguros?.DatosSeguro?.NIF;
            FechaNacimiento = InputParameter?.ContratacionSeguros?.DatosSeguro?.FechaNacimiento;
            ImporteAsegurar = InputParameter?.ContratacionSeguros?.DatosSeguro?.ImporteAsegurar;
            ImportePrima = InputParameter?.ContratacionSeguros?.DatosSeguro?.ImportePrima;
            PrimaAnual = InputParameter?.ContratacionSeguros?.DatosSeguro?.PrimaAnual;
            // FormaPago is an enum. If DatosSeguro is present it becomes the member name text;
            // otherwise the chain short-circuits and the result is null.
            FormaPago = InputParameter?.ContratacionSeguros?.DatosSeguro?.FormaPago.ToString();
            Beneficiarios = InputParameter?.ContratacionSeguros?.Beneficiarios;
            NumeroCuenta = InputParameter?.ContratacionSeguros?.NumeroCuenta;
            // FechaEfecto is only assigned when a date exists. Otherwise it keeps its previous
            // value. In the format "dd/MM/yyyy", the "/" is replaced by the current culture's date
            // separator.
            if (InputParameter?.ContratacionSeguros?.DatosSeguro != null)
            {
                if (InputParameter.ContratacionSeguros.DatosSeguro.FechaEfecto.HasValue)
                {
                    FechaEfecto = InputParameter?.ContratacionSeguros?.DatosSeguro?.FechaEfecto.Value.ToString("dd/MM/yyyy");
                }
            }

        }

        /// <summary>
        /// Created on first access with ??= and reused afterwards, so every binding gets the same
        /// command instance.
        /// </summary>
        public IMvxAsyncCommand DescargarCondicionesCommand
        {
            get
            {
                return _descargarCondicionesCommand ??= new MvxAsyncCommand(
                    execute: ExecuteDescargarCondicionesCommand,
                    canExecute: CanExecuteDescargarCondicionesCommand);
            }
        }

        /// <summary>
        /// IsBusyDocumento is set for the duration of the download, and the finally block clears it
        /// even on failure. InputParameter.IdOperacion is read without a null check. A null
        /// InputParameter therefore throws here and goes through the catch. The file name is the
        /// document name, an underscore, then today's day, month and four-digit year with no
        /// separators, then ".pdf". If the response is null, the name reduces to "_" plus the date.
        /// </summary>
        private async Task ExecuteDescargarCondicionesCommand()
        {
            try
            {
                IsBusyDocumento = true;
                GetDocumentoCondicionesResponse response = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDocumentoCondiciones(InputParameter.IdOperacion);
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(
                                       response?.Documento,
                                       $"{response?.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf",
                                       response?.NombreDocumento);
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always allows execution; the command is never disabled.
        /// </summary>
        private bool CanExecuteDescargarCondicionesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand DescargarCuestionarioSaludCommand
        {
            get
            {
                return _descargarCuestionarioSaludCommand ??= new MvxAsyncCommand(
                    execute: ExecuteDescargarCuestionarioSaludCommand,
                    canExecute: CanExecuteDescargarCuestionarioSaludCommand);
            }
        }

        /// <summary>
        /// Follows the same steps as the conditions download, but looks the document up by CaseId.
        /// CaseId is read with a null-conditional, so a null InputParameter passes null to the
        /// manager instead of throwing here.
        /// </summary>
        private async Task ExecuteDescargarCuestionarioSaludCommand()
        {
            try
            {
                IsBusyDocumento = true;
                GetDocumentoCuestionarioSaludResponse response = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDocumentoCuestionarioSalud(InputParameter?.CaseId);
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(
                                       response?.Documento,
                                       $"{response?.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf",
                                       response?.NombreDocumento);
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarCuestionarioSaludCommand()
        {
            return true;
        }
        public string Nombre
        {
            get { return nombre; }
            set
            {
                SetProperty(ref nombre, value);
            }
        }

        public string Apellidos
        {
            get { return apellidos; }
            set
            {
                SetProperty(ref apellidos, value);
            }
        }

        public string NIF
        {
            get { return nif; }
            set
            {
                SetProperty(ref nif, value);
            }
        }

        public string FechaNacimiento
        {
            get { return fechaNacimiento; }
            set
            {
                SetProperty(ref fechaNacimiento, value);
            }
        }

        public AmountViewModel ImporteAsegurar
        {
            get { return importeAsegurar; }
            set
            {
                SetProperty(ref importeAsegurar, value);
            }
        }

        public AmountViewModel ImportePrima
        {
            get { return importePrima; }
            set
            {
                SetProperty(ref importePrima, value);
            }
        }

        public AmountViewModel PrimaAnual
        {
            get { return primaAnual; }
            set
            {
                SetProperty(ref primaAnual, value);
            }
        }

        /// <summary>
        /// Holds the enum name text produced in LoadDatos, not the enum value.
        /// </summary>
        public string FormaPago
        {
            get { return formaPago; }
            set
            {
                SetProperty(ref formaPago, value);
            }
        }

        private string _NumeroCuenta;
        public string NumeroCuenta
        {
            get { return _NumeroCuenta; }
            set { SetProperty(ref _NumeroCuenta, value); }
        }

        /// <summary>
        /// Holds the date already formatted as text by LoadDatos. It stays null when the policy has
        /// no effective date.
        /// </summary>
        private string _FechaEfecto;
        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }

        /// <summary>
        /// Receives the same list reference held by InputParameter.ContratacionSeguros.
        /// </summary>
        private IList<BeneficiarioItemViewModel> _Beneficiarios;
        public IList<BeneficiarioItemViewModel> Beneficiarios
        {
            get { return _Beneficiarios; }
            set { SetProperty(ref _Beneficiarios, value); }
        }

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _VolverAInicioCommand ??= new MvxAsyncCommand(
                    execute: ExecuteVolverAInicioCommand,
                    canExecute: CanExecuteVolverAInicioCommand);
            }
        }

        /// <summary>
        /// Asks the presenter to change presentation with a RootViewPresentationHint. What the
        /// false argument selects is decided by the presenter. Failures are tracked and handled
        /// here, so the command itself does not throw.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false, "Client Operation", "", -1,
                 "https://www.entidad.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Cancelling runs the return-to-root command. It always reports true, because that command
        /// handles its own errors.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
            return true;
        }


        /// <summary>
        /// Returns no data layer. This screen's analytics are sent explicitly by
        /// ResumenOperacionFlat and ErrorFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Sends the summary state with six subsection levels, the last three empty. Quantity,
        /// transaction id and origin come from InputParameter.Flat and are null when it is absent.
        /// </summary>
        private void ResumenOperacionFlat()
        {

            TrackState(new DataLayerBuilder()
             .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "resumen de operacion finalizada", "", "", "")
             .WithProductName("seguro Ibervida Personal")
             .WithProductType("seguros")
             .WithProcessType("contratacion")
             .WithProcessName("contratacion seguro Ibervida Personal")
             .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
             .WithTransactionID(InputParameter?.Flat?.TransactionId)
             .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
             .Build());
        }

        /// <summary>
        /// Sends the same product and process fields as the summary, but the content type is
        /// "error:" plus the error type, and the third and fourth subsection levels are "error" and
        /// the exception's message.
        /// </summary>
        private void ErrorFlat(Exception ex)
        {

            TrackState(new DataLayerBuilder()
               .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
               .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
               .WithProductName("seguro Ibervida Personal")
               .WithProductType("seguros")
               .WithProcessType("contratacion")
               .WithProcessName("contratacion seguro Ibervida Personal")
               .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
               .Build());
        }
    }
}
