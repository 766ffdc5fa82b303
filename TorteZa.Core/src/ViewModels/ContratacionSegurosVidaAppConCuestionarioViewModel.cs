/*
 * Summarises a life insurance quote from the DatosSeguro handed in, copying its fields into
 * bindable properties. It also builds a localized capital line and one display string per
 * coverage. Once loading succeeds, Initialize records a step-5 "completado" analytics state. From
 * this screen the user can open the coverage detail, which gets only the insured amount, or go on
 * to contracting, which gets the same DatosSeguro and Flat objects. Because
 * IsNonReturnableCheckpoint is true here, the wizard treats this screen differently from the other
 * steps. If LoadDatos throws, the analytics call is skipped and the error goes to
 * HandleTalvotixError with true.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppConCuestionarioViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
    }

    public class ContratacionSegurosVidaAppConCuestionarioViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppConCuestionarioViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        string _Nombre;
        string _FechaNacimiento;
        string _NIF;
        string _CapitalAsegurado;
        IList<string> _Coberturas;
        AmountViewModel _ImporteAsegurar;
        AmountViewModel _ImportePrima;
        AmountViewModel _PrimaAnual;
        FormaPagoSeguroVida _FormaPago;

        public ContratacionSegurosVidaAppConCuestionarioViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadDatos();

                OperacionOKFlat();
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

        /// <summary>
        /// This method needs InputParameter and DatosSeguro to be set, because the FormaPago and
        /// Coberturas lines dereference them without null checks. A missing value therefore throws,
        /// and Initialize's catch handles it.
        /// </summary>
        private async Task LoadDatos()
        {
            Nombre = InputParameter?.DatosSeguro?.Nombre;
            FechaNacimiento = InputParameter?.DatosSeguro?.FechaNacimiento;
            NIF = InputParameter?.DatosSeguro?.NIF;
            ImporteAsegurar = InputParameter?.DatosSeguro?.ImporteAsegurar;
            ImportePrima = InputParameter?.DatosSeguro?.ImportePrima;
            PrimaAnual = InputParameter?.DatosSeguro?.PrimaAnual;
            FormaPago = InputParameter.DatosSeguro.FormaPago;
            // The localized "CapitalAsegurado" text is the format string. The raw numeric amount
            // fills its placeholder.
            CapitalAsegurado = string.Format(GetLocalizedText("CapitalAsegurado"), InputParameter?.DatosSeguro?.ImporteAsegurar.Amount);
            // Each coverage becomes a camel-cased description. When its Capital is above zero, a
            // dash and the amount formatted with "#,##0.00" plus "€" are appended. For example,
            // Capital 1500 gives "Descripcion - 1,500.00€", with separators taken from the current
            // culture. A Capital of zero or less gives the description alone, and an empty string
            // when that is null.
            Coberturas = InputParameter.DatosSeguro.Coberturas.Select(c => c.Capital > 0 ? $"{c.Descripcion.ToCamelCaseText()} - {c.Capital.ToString("#,##0.00")}€" : c.Descripcion.ToCamelCaseText() ?? "").ToList();
        }

        public string Nombre
        {
            get => _Nombre;
            set => SetProperty(ref _Nombre, value);
        }

        public string FechaNacimiento
        {
            get => _FechaNacimiento;
            set => SetProperty(ref _FechaNacimiento, value);
        }

        public string NIF
        {
            get => _NIF;
            set => SetProperty(ref _NIF, value);
        }

        public string CapitalAsegurado
        {
            get => _CapitalAsegurado;
            set => SetProperty(ref _CapitalAsegurado, value);
        }

        public IList<string> Coberturas
        {
            get => _Coberturas;
            set => SetProperty(ref _Coberturas, value);
        }

        public AmountViewModel ImporteAsegurar
        {
            get => _ImporteAsegurar;
            set => SetProperty(ref _ImporteAsegurar, value);
        }

        public AmountViewModel ImportePrima
        {
            get => _ImportePrima;
            set => SetProperty(ref _ImportePrima, value);
        }

        public AmountViewModel PrimaAnual
        {
            get => _PrimaAnual;
            set => SetProperty(ref _PrimaAnual, value);
        }

        public FormaPagoSeguroVida FormaPago
        {
            get => _FormaPago;
            set => SetProperty(ref _FormaPago, value);
        }

        #region "COMMANDS"

        IMvxAsyncCommand _VerCoberturasCommand;
        public IMvxAsyncCommand VerCoberturasCommand => _VerCoberturasCommand ??= new MvxAsyncCommand(ExecuteVerCoberturasCommand, CanExecuteVerCoberturasCommand);
        private async Task ExecuteVerCoberturasCommand()
        {
            try
            {
                // Only the numeric amount is passed on; it fills the {0} placeholder of the
                // coverage screen's template.
                var datos = new ContratacionSegurosVidaAppCoberturasViewModelArgs()
                {
                    ImporteAsegurar = this.ImporteAsegurar.Amount,
                };

                await _navigationService.Navigate<ContratacionSegurosVidaAppCoberturasViewModel, ContratacionSegurosVidaAppCoberturasViewModelArgs>(datos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVerCoberturasCommand() => true;

        DatosSeguroItemViewModel _DatosFormulario;
        public DatosSeguroItemViewModel DatosFormulario { get => _DatosFormulario; set => SetProperty(ref _DatosFormulario, value); }

        IMvxAsyncCommand _ContratarCommand;
        public IMvxAsyncCommand ContratarCommand => _ContratarCommand ??= new MvxAsyncCommand(ExecuteContratarCommand, CanExecuteContratarCommand);
        private async Task ExecuteContratarCommand()
        {
            try
            {
                var datos = new ContratacionSegurosVidaAppContratarViewModelArgs()
                {
                    DatosSeguro = InputParameter.DatosSeguro,
                    Flat = InputParameter?.Flat
                };


                await _navigationService.Navigate<ContratacionSegurosVidaAppContratarViewModel, ContratacionSegurosVidaAppContratarViewModelArgs>(datos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteContratarCommand() => true;

        #endregion
        /// <summary>
        /// This screen supplies no data layer through this override. Its analytics state is sent by
        /// OperacionOKFlat during Initialize instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records a completed simulation at process step 5 with event 13. The transaction id,
        /// quantity, term and origin are taken from Flat, so a missing Flat leaves those values
        /// null.
        /// </summary>
        private void OperacionOKFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                        .WithSubsections("seguros", "simulacion seguro Renrara Personal", "5 operacion ok",
                        "", "", "")
                        .WithProductName("seguro Renrara Personal")
                        .WithProductType("seguros")
                        .WithProductCode("")

                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessStep("5")
                        .WithProcessType("simulacion")
                        .WithProcessName("simulacion seguro Renrara Personal")
                        .WithProcessStatus("completado")
                        .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)

                        .WithEvent(13, InputParameter?.Flat?.TransactionId)
                        .Build());
        }
    }
}
