/*
 * Builds the summary screen of a Correos Cash cash withdrawal wizard from the form passed in
 * InputParameter, then moves the user on to the signing step. Initialize copies account, recipient
 * and address data into bindable properties and formats the amount, commission, total and date. It
 * then asks ICorreosCashManager for the sending parameters to describe how many monthly operations
 * remain, and records an analytics state. ContinuarCommand forwards the same form, title and Flat
 * data to CorreosCashSacarEfectivoFirmaViewModel. Cancelling asks for confirmation before closing
 * the whole wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashSacarEfectivoDetalleViewModel : BaseReturnableWizardViewModel<CorreosCashSacarEfectivoDetalleViewModelArgs>
    {
        private string _nombreCuentaorigen;

        private string _numeroCuentaOrigen;

        private string _destinatario;

        private string _tipoRetirada;

        private bool _esDomicilio;

        private string _direccion;
        private string _completarDireccion;
        private string _CPLocalidad;
        private string _importe;

        private string _Comision;

        private string _TotalOperacion;

        private string _FechaOperacion;

        private string _antesDeConfimar;


        private IMvxAsyncCommand _continuarCommand;

        #region Métodos y propiedades del base

        /// <summary>
        /// Returning false keeps this summary an ordinary returnable step of the wizard, unlike the
        /// error screen, which returns true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get { return false; }
        }

        public override bool UsarAspaParaCancelar
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Default ctor
        /// </summary>
        public CorreosCashSacarEfectivoDetalleViewModel() : base()
        {

        }

        /// <summary>
        /// Fills every bindable property once when the view model starts. IsBusy stays true for the
        /// whole sequence, and the finally block clears it even when a step throws. A thrown
        /// exception goes to HandleTalvotixError and skips all later steps, analytics included.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                // A title supplied by the caller wins; otherwise the localized default is used.
                Title = InputParameter?.Title ?? GetLocalizedText("Title");
                NombreCuentaorigen = InputParameter?.Formulario?.AliasCuenta;
                NumeroCuentaOrigen = InputParameter?.Formulario?.Cuenta;
                Destinatario = InputParameter?.Formulario?.NombreCompleto;

                // Only the home delivery order type counts as domicilio. Any other TipoEnvio, or a
                // missing form, is treated as office pickup by both EsDomicilio and TipoRetirada.
                EsDomicilio = InputParameter?.Formulario?.TipoEnvio == TipoOrden.EnviarDomicilioEfectivoCorreosCash;
                TipoRetirada = InputParameter?.Formulario?.TipoEnvio == TipoOrden.EnviarDomicilioEfectivoCorreosCash ? GetLocalizedText("SacarEfectivoDomicilio") : GetLocalizedText("SacarEfectivoOficina");
                Direccion = InputParameter?.Formulario?.Direccion;
                CompletarDireccion = InputParameter?.Formulario?.ComplementoDireccion;
                // Joins postal code and locality with one space; with a missing form both parts
                // are empty and the result is a single space.
                CPLocalidad = $"{InputParameter?.Formulario?.CodigoPostal} {InputParameter?.Formulario?.Localidad}";

                //Cantidad
                Importe = string.Format(GetLocalizedText("ImporteRetirar"), InputParameter?.Formulario?.Importe);
                var comision = Convert.ToDouble(InputParameter?.Formulario?.IniciarEnviarResponse?.ComisionOperacion);
                Comision = string.Format(GetLocalizedText("Comision"), new AmountViewModel(comision, "€"));
                (double? importeRetirado, double localComision)? importes = (InputParameter?.Formulario?.Importe?.AmountValue, comision);
                // The total is amount plus commission: 50 withdrawn with a 1.5 commission gives
                // 51.5. If the amount is null the nullable sum is null, and the ?? 0 on the next
                // line shows 0.
                var totalImportesRetirado = importes.HasValue ? (importes.Value.importeRetirado + importes.Value.localComision) : 0;
                TotalOperacion = string.Format(GetLocalizedText("Total"), new AmountViewModel(totalImportesRetirado ?? 0, "€"));
                // Formats with the current culture's abbreviated month name and removes any
                // periods it contains, so the date reads day/month/year without abbreviation dots.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");

                // Runs after the local fields are set. If this call fails, the catch handles it
                // and the notice text and analytics below are never produced.
                var getparametrosenvio = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetParametrosEnvio();

                var operacionesValidas = InputParameter?.Formulario?.IniciarEnviarResponse?.OperacionesMensuales ?? 0;
                // The monthly limit comes from the office parameters for both delivery types; with
                // a limit of 5 and 2 operations already made, 3 remain.
                var operacionesRestantes = getparametrosenvio.ParametrosEnvioOficina.OperacionesMaximasMes - operacionesValidas;
                // Fills three placeholders: operations used, Queda or Quedan, and operations left.
                // Counts up to 10 are looked up as localized text keys, "<n>Cardinal" for the used
                // count and "<n>" for the remaining count, while larger counts are printed as
                // digits. With 3 left, the second argument is Quedan.
                AntesDeConfimarInfo = string.Format(GetLocalizedText("AntesDeConfirmarInfo"), new object[]
                {
                        //porMes
                        operacionesValidas <= 10 ? GetLocalizedText($"{operacionesValidas}Cardinal") : operacionesValidas.ToString(),
                    //queda-n
                    operacionesRestantes == 1 ? GetLocalizedText("Queda") : GetLocalizedText("Quedan"),
                        operacionesRestantes <= 10 ? GetLocalizedText($"{operacionesRestantes}") : operacionesRestantes.ToString(),
                });

                // Sent last, so the analytics state is recorded only once the whole summary has
                // been built without error.
                RegistrarResumenSacarEfectivoFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades bindeables
        public string NombreCuentaorigen
        {
            get { return _nombreCuentaorigen; }
            set { SetProperty(ref _nombreCuentaorigen, value); }
        }


        public string NumeroCuentaOrigen
        {
            get { return _numeroCuentaOrigen; }
            set { SetProperty(ref _numeroCuentaOrigen, value); }
        }

        public string Destinatario
        {
            get { return _destinatario; }
            set { SetProperty(ref _destinatario, value); }
        }

        public string TipoRetirada
        {
            get { return _tipoRetirada; }
            set { SetProperty(ref _tipoRetirada, value); }
        }

        public bool EsDomicilio
        {
            get { return _esDomicilio; }
            set { SetProperty(ref _esDomicilio, value); }
        }

        public string Direccion
        {
            get { return _direccion; }
            set { SetProperty(ref _direccion, value); }
        }

        public string CompletarDireccion
        {
            get { return _completarDireccion; }
            set { SetProperty(ref _completarDireccion, value); }
        }
        public string CPLocalidad
        {
            get { return _CPLocalidad; }
            set { SetProperty(ref _CPLocalidad, value); }
        }

        public string Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        public string Comision
        {
            get { return _Comision; }
            set { SetProperty(ref _Comision, value); }
        }


        public string TotalOperacion
        {
            get { return _TotalOperacion; }
            set { SetProperty(ref _TotalOperacion, value); }
        }

        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        public string AntesDeConfimarInfo
        {
            get { return _antesDeConfimar; }
            set { SetProperty(ref _antesDeConfimar, value); }
        }

        #endregion

        #region Comandos bindeables

        /// <summary>
        /// Created on first access and cached, so every binding gets the same command instance; its
        /// can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); });
                return _continuarCommand;
            }
        }

        /// <summary>
        /// Passes the same form, title and Flat analytics data on to the signing step. On failure
        /// the error handler is told not to navigate back, so the user stays on this summary.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                CorreosCashSacarEfectivoFirmaViewModelArgs bundle = new CorreosCashSacarEfectivoFirmaViewModelArgs()
                {
                    Formulario = InputParameter?.Formulario,
                    Title = InputParameter?.Title,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<CorreosCashSacarEfectivoFirmaViewModel, CorreosCashSacarEfectivoFirmaViewModelArgs>(bundle);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        #endregion

        #region Otros

        /// <summary>
        /// Returns null; this screen's analytics state is sent from
        /// RegistrarResumenSacarEfectivoFlat during Initialize instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Registra el resumen de la operacion de sacar efectivo por el resfresco de la pagina
        /// </summary>
        private void RegistrarResumenSacarEfectivoFlat()
        {
            // Four cases: home delivery or office pickup, each as either a repeated or a new
            // operation. Repetitions are tagged step 2 under "repetir operacion" and omit the
            // process quantity, while new operations are step 6 and include ProcessQuantity.
            if (EsDomicilio)
            {
                // A null InputParameter or form counts as a new operation, never a repetition.
                if (InputParameter != null && InputParameter.Formulario != null && InputParameter.Formulario.EsRepeticion)
                {
                    TrackState(new DataLayerBuilder()
                        .WithSubsections("cuentas", "correos cash", "repetir operacion", "2 resumen", "", "")
                        .WithProductType("cuentas").WithProcessStep("2").WithProcessType("operativa cliente").WithProcessName("retirada efectivo")
                        .WithProcessTerm("retirada efectivo domicilio").WithProductName(InputParameter?.Flat?.ProductName).WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO).WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .Build());
                }
                else
                {
                    TrackState(new DataLayerBuilder()
                        .WithSubsections("cuentas", "correos cash", "6 resumen", "", "", "")
                        .WithProductType("cuentas").WithProcessStep("6").WithProcessType("operativa cliente").WithProcessName("retirada efectivo")
                        .WithProcessTerm("retirada efectivo domicilio").WithProductName(InputParameter?.Flat?.ProductName).WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity).WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO).WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .Build());
                }
            }
            else
            {
                // Same split as the home delivery branch, differing only in the office pickup
                // process term.
                if (InputParameter != null && InputParameter.Formulario != null && InputParameter.Formulario.EsRepeticion)
                {
                    TrackState(new DataLayerBuilder()
                        .WithSubsections("cuentas", "correos cash", "repetir operacion", "2 resumen", "", "")
                        .WithProductType("cuentas").WithProcessStep("2").WithProcessType("operativa cliente").WithProcessName("retirada efectivo")
                        .WithProcessTerm("retirada efectivo oficina").WithProductName(InputParameter?.Flat?.ProductName).WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO).WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .Build());
                }
                else
                {
                    TrackState(new DataLayerBuilder()
                        .WithSubsections("cuentas", "correos cash", "6 resumen", "", "", "")
                        .WithProductType("cuentas").WithProcessStep("6").WithProcessType("operativa cliente").WithProcessName("retirada efectivo")
                        .WithProcessTerm("retirada efectivo oficina").WithProductName(InputParameter?.Flat?.ProductName).WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity).WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO).WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .Build());
                }
            }
        }
        /// <summary>
        /// Shows a confirmation dialog, and the short-circuit &amp;&amp; closes the wizard only
        /// when the user confirms. Declining returns false without changing the presentation;
        /// confirming returns the result of closing the wizard.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ShowConfirmationDialogAsync(
                         GetLocalizedSharedText("EstasSeguroDescripcion"),
                         GetLocalizedSharedText("EstasSeguro"),
                         GetLocalizedSharedText("Salir").ToUpper(),
                         GetLocalizedSharedText("Cancelar").ToUpper())
                         &&
                         await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        #endregion
    }
}
