/*
 * Shows the details of a cash send operation before it is cancelled, and starts the cancellation
 * on the server. Initialize copies the account, recipient, order type, amounts and, for home
 * delivery, the address from the incoming detail response into bound properties. It also builds
 * the fee notice and today's date, calls IniciarCancelacionEnvioEfectivo on ICorreosCashManager,
 * and records an analytics start state. ContinuarCommand passes the operation identifier, delivery
 * kind and Flat data on to the signature screen. Cancelling asks for confirmation and closes the
 * wizard only if the user accepts.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System.Web;
 
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel arguments for the detail cancellation of withdrawal of cash by mail
    /// </summary>
    public class CorreosCashCancelarSacarEfectivoDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Initialize reads every displayed value from this response and ContinuarCommand reads its
        /// Identificador, so it must be set before navigating here.
        /// </summary>
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.GetDetalleEnvioCorreosCashResponse Operacion { get; set; }
    }

    /// <summary>
    /// View model for the process  to confirm the cancellation of withdrawal of cash by mail
    /// The user can view the information of the withdrawal of cash and decide if he wants to continue or not with the cancellation
    /// </summary>
    public class CorreosCashCancelarSacarEfectivoDetalleViewModel : BaseReturnableWizardViewModel<CorreosCashCancelarSacarEfectivoDetalleViewModelArgs>
    {
        #region private fields
        private string _CuentaCargo;
        private string _destinatario;
        private string _tipoRetirada;
        private bool _esDomicilio;
        private string _direccion;
        private AmountViewModel _importe;
        private AmountViewModel _comision;
        private AmountViewModel _total;
        private string _FechaOperacion;
        private string _antesDeConfimar;
        private IMvxAsyncCommand _continuarCommand;
        #endregion

        #region constructors
        public CorreosCashCancelarSacarEfectivoDetalleViewModel() : base()
        { }

        /// <summary>
        /// Returns false, unlike the confirmation screen, which returns true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region public properties

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Only the account uses null-conditional access; the following lines dereference
                // Operacion directly, so a null Operacion is reported through HandleTalvotixError,
                // and the properties assigned before that point keep their values.
                CuentaCargo = InputParameter?.Operacion?.DatosUsuario?.IbanCuenta;
                // Joins the name and both surnames with spaces. A null part becomes an empty
                // string but keeps its separator, so a missing Apellido2 leaves a trailing space.
                Destinatario = $"{InputParameter.Operacion.DatosDestinatario.Nombre} {InputParameter.Operacion.DatosDestinatario.Apellido1} {InputParameter.Operacion.DatosDestinatario.Apellido2}";
                // Only the EnviarDomicilioEfectivoCorreosCash order type counts as home delivery;
                // any other value gives false and selects the office texts and the office
                // analytics term.
                EsDomicilio = InputParameter?.Operacion?.TipoOrden == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.TipoOrden.EnviarDomicilioEfectivoCorreosCash;
                TipoRetirada = EsDomicilio ? GetLocalizedText("SacarEfectivoDomicilio") : GetLocalizedText("SacarEfectivoOficina");
                Importe = new AmountViewModel(Convert.ToDouble(InputParameter.Operacion.Importe), "€");
                Comision = new AmountViewModel(Convert.ToDouble(InputParameter.Operacion.Comision), "€");
                // Total adds the AmountValue of both wrappers, so wrappers holding 100 and 1.5
                // produce a total wrapping 101.5 with the euro symbol.
                Total = new AmountViewModel(Importe.AmountValue + Comision.AmountValue, "€");

                if (EsDomicilio)
                {
                    // Builds a two-line address: the street, a space and a newline, then the
                    // postal code and locality separated by a space. Office withdrawals leave
                    // Direccion unset.
                    Direccion = $"{InputParameter?.Operacion?.DatosDestinatario?.Direccion} \n{InputParameter?.Operacion?.DatosDestinatario?.CodigoPostal} {InputParameter?.Operacion?.DatosDestinatario?.Localidad}";
                    // The Comision wrapper itself is the format argument, so the notice shows
                    // whatever string AmountViewModel produces for it.
                    AntesDeCancelarInfo = string.Format(GetLocalizedText("AntesDeCancelarDomicilioInfo"), Comision);
                }
                else
                {
                    AntesDeCancelarInfo = string.Format(GetLocalizedText("AntesDeCancelarCorreosInfo"), Comision);
                }

                // Uses the device's current local date, not a date from the operation. The current
                // culture supplies the abbreviated month and the "/" separator, and dots are
                // removed because some cultures end abbreviated month names with a period.
                FechaOperacion = string.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", ""));

                var requesRetiro = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.CancelarEnvioCorreosCashRequest()
                {
                    IdOperacion = InputParameter.Operacion.Identificador
                };

                // Awaited before the analytics call. If it throws, no start state is tracked and
                // the error handler runs with all display properties already filled.
                await Mvx.IoCProvider.Resolve<ICorreosCashManager>().IniciarCancelacionEnvioEfectivo(requesRetiro);

                RegistrarInicioCancelarSacarEfectivoFlat();

            }
            catch (Exception ex)
            {
                // A failure anywhere in the sequence, including a null Operacion or a failed
                // server call, ends here with the handler's default argument.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }

            return;
        }
        public string CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
        }
        public string Destinatario
        {
            get => _destinatario;
            set => SetProperty(ref _destinatario, value);
        }
        public string TipoRetirada
        {
            get => _tipoRetirada;
            set => SetProperty(ref _tipoRetirada, value);
        }

        public bool EsDomicilio
        {
            get => _esDomicilio;
            set => SetProperty(ref _esDomicilio, value);
        }
        public string Direccion
        {
            get => _direccion;
            set => SetProperty(ref _direccion, value);
        }
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }
        public AmountViewModel Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }
        public AmountViewModel Total
        {
            get => _total;
            set => SetProperty(ref _total, value);
        }
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }
        public string AntesDeCancelarInfo
        {
            get => _antesDeConfimar;
            set => SetProperty(ref _antesDeConfimar, value);
        }
        #endregion

        #region commands
        /// <summary>
        /// Command releated to the action of click on the continue button which takes to the signature page of the cancellation
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand =>
           _continuarCommand ?? (_continuarCommand =
           new MvxAsyncCommand(async () =>
           {
               await ExecuteContinuarCommand();
           }, CanExecuteContinuarCommand));

        /// <summary>
        /// Allows to navigate to the signature page of the cancellation
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Identificador is read without null checks while Flat uses null-conditional
                // access. A missing operation therefore ends in HandleTalvotixError with false
                // instead of navigating.
                var args = new CorreosCashCancelarSacarEfectivoFirmaViewModelArgs
                {
                    IdOperacionCorreos = InputParameter.Operacion.Identificador,
                    EsEnvioDomicilio = EsDomicilio,
                    Flat = InputParameter?.Flat
                };
                

                await _navigationService.Navigate<CorreosCashCancelarSacarEfectivoFirmaViewModel, CorreosCashCancelarSacarEfectivoFirmaViewModelArgs>(args);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        /// <summary>
        /// Always returns true, so ContinuarCommand is never disabled.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Returns null for the page data layer; this screen's tracking is sent instead through
        /// TrackState from Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Both branches send the same step-1 started-status state and differ only in the process
        /// term, home versus office. Flat's origin and transaction id may be null when Flat is
        /// absent.
        /// </summary>
        private void RegistrarInicioCancelarSacarEfectivoFlat()
        {
            if (EsDomicilio)
            {
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("cuentas", "correos cash", "1 resumen operacion", "", "", "")
                    .WithProductType("cuentas")
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("cancelar operacion")
                    .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                    .WithProcessTerm("retirada efectivo domicilio")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .Build()
                );
            }
            else
            {
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("cuentas", "correos cash", "1 resumen operacion", "", "", "")
                    .WithProductType("cuentas")
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("cancelar operacion")
                    .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                    .WithProcessTerm("retirada efectivo oficina")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .Build()
                );
            }

        }


        /// <summary>
        /// Shows the shared confirmation dialog with an uppercase Salir as the accept button and
        /// Cancelar as the cancel button. Because &amp;&amp; short-circuits, the wizard closes only
        /// when the dialog returns true, and the method returns false when the user declines.
        /// </summary>
        public async override Task<bool> OnCancelRequested()
        {
            return
                (
                    await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir").ToUpper() /*Accept button*/,
                    GetLocalizedSharedText("Cancelar").ToUpper() /*cancel button*/
                ) &&
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false))
            );
        }

    }
}
