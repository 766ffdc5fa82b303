/*
 * Final confirmation screen of the cash withdrawal wizard, reached with the send form as input.
 * Initialize builds the message from the amount and the commission in the service response, shows
 * a locator only for office sends, and records a completed-process analytics state. The screen is
 * a non-returnable checkpoint, and its commands navigate back to the welcome screen, to one of two
 * info screens, or to the root presentation.
 */
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using AdobeDataLayerConstants = TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation screen; Formulario carries the completed send form and the
    /// service response.
    /// </summary>
    public class CorreosCashSacarEfectivoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public CorreosCashFormularioEnvio Formulario { get; set; }
    }

    /// <summary>
    /// Inherits InputParameter, typed as the args class above, plus the navigation service and
    /// localized text lookup from the returnable wizard base.
    /// </summary>
    public class CorreosCashSacarEfectivoConfirmacionViewModel : BaseReturnableWizardViewModel<CorreosCashSacarEfectivoConfirmacionViewModelArgs>
    {
        string _localizador;
        string _mensaje;
        bool _esEnvioDomicilio;

        IMvxAsyncCommand _volverACorreosCashCommand;
        IMvxAsyncCommand _masInfoCorreosCommand;
        IMvxAsyncCommand _masInfoDomicilioCommand;
        IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public CorreosCashSacarEfectivoConfirmacionViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is cleared in finally, so the busy indicator ends whether the texts are
                // built or an exception is handled.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Null-conditional access makes a missing argument or form compare as not equal,
                // so the screen falls back to the office layout.
                EsEnvioDomicilio = InputParameter?.Formulario?.TipoEnvio == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.TipoOrden.EnviarDomicilioEfectivoCorreosCash;

                var comision = new AmountViewModel(Convert.ToDouble(InputParameter?.Formulario?.IniciarEnviarResponse?.ComisionOperacion), "€");
                if (EsEnvioDomicilio)
                {
                    // Both message templates take the form amount as argument 0 and the commission
                    // as argument 1.
                    Mensaje = string.Format(GetLocalizedText("MensajeDomicilio"), InputParameter.Formulario.Importe, comision);
                }
                else
                {
                    Mensaje = string.Format(GetLocalizedText("MensajeCorreos"), InputParameter.Formulario.Importe, comision);
                    // Only office sends show a locator; for home delivery Localizador stays unset.
                    Localizador = string.Format(GetLocalizedText("Localizador"), InputParameter?.Formulario?.Localizador);
                }
                // Analytics is recorded only after the texts are built; an exception before this
                // point skips the tracking.
                RegistrarConfirmacionSacarEfectivoFlat();
            }
            catch (Exception e)
            {
                // The second argument to HandleTalvotixError is true only here, during
                // initialization; command errors use the single-argument call.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Localizador { get => _localizador; set => SetProperty(ref _localizador, value); }
        public string Mensaje { get => _mensaje; set => SetProperty(ref _mensaje, value); }
        public bool EsEnvioDomicilio { get => _esEnvioDomicilio; set => SetProperty(ref _esEnvioDomicilio, value); }

        /// <summary>
        /// Each command is created lazily on first access and cached in its field, so bindings
        /// always get the same instance.
        /// </summary>
        public IMvxAsyncCommand VolverACorreosCashCommand => _volverACorreosCashCommand ?? (_volverACorreosCashCommand = new MvxAsyncCommand(ExecuteVolverACorreosCashCommand));
        async Task ExecuteVolverACorreosCashCommand()
        {
            try
            {
                // Opens the welcome screen with a plain Navigate call; errors go to the shared
                // error handler without the initialization flag.
                await _navigationService.Navigate<CorreosCashWelcomeViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Opens the office info screen; MasInfoDomicilioCommand below opens the home delivery one,
        /// and neither checks EsEnvioDomicilio.
        /// </summary>
        public IMvxAsyncCommand MasInfoCorreosCommand => _masInfoCorreosCommand ?? (_masInfoCorreosCommand = new MvxAsyncCommand(ExecuteMasInfoCorreosCommand));
        async Task ExecuteMasInfoCorreosCommand()
        {
            try
            {
                await _navigationService.Navigate<CorreosCashSacarEfectivoOficinaMasInfoViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        public IMvxAsyncCommand MasInfoDomicilioCommand => _masInfoDomicilioCommand ?? (_masInfoDomicilioCommand = new MvxAsyncCommand(ExecuteMasInfoDomicilioCommand));
        async Task ExecuteMasInfoDomicilioCommand()
        {
            try
            {
                await _navigationService.Navigate<CorreosCashSacarEfectivoDomicilioMasInfoViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
        async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Asks the presenter to return to the root view through a RootViewPresentationHint
                // built with false.
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns null; this screen's analytics is sent from Initialize through
        /// RegistrarConfirmacionSacarEfectivoFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Chooses one of four analytics states from two flags: home or office send sets the
        /// process term, and EsRepeticion picks step 3 under a "repetir operacion" subsection or
        /// step 7 without it. Product name, origin and transaction id come from InputParameter.Flat
        /// in every branch; a null Flat passes null values.
        /// </summary>
        void RegistrarConfirmacionSacarEfectivoFlat()
        {
            if (EsEnvioDomicilio)
            {
                // A missing argument or form counts as not a repetition, so the step 7 branch
                // runs.
                if (InputParameter != null && InputParameter.Formulario != null && InputParameter.Formulario.EsRepeticion)
                {
                    this.TrackState(new DataLayerBuilder()
                       .WithSubsections("cuentas", "correos cash", "repetir operacion", "3 operacion ok ", "", "")
                       .WithProductType("cuentas")
                       .WithProcessStep("3")
                       .WithProcessType("operativa cliente")
                       .WithProcessName("retirada efectivo")
                       .WithProcessTerm("retirada efectivo domicilio")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProcessStatus(AdobeDataLayerConstants.VALUE_PROCESSSTATUS_COMPLETADO)
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .Build());
                }
                else
                {
                    // Only the non-repeated branches send ProcessQuantity; the repeated ones omit
                    // it.
                    this.TrackState(new DataLayerBuilder()
                       .WithSubsections("cuentas", "correos cash", "7 operacion ok ", "", "", "")
                       .WithProductType("cuentas")
                       .WithProcessStep("7")
                       .WithProcessType("operativa cliente")
                       .WithProcessName("retirada efectivo")
                       .WithProcessTerm("retirada efectivo domicilio")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                       .WithProcessStatus(AdobeDataLayerConstants.VALUE_PROCESSSTATUS_COMPLETADO)
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .Build());
                }
            }
            else
            {
                // Same checks as the home branch, with the office process term.
                if (InputParameter != null && InputParameter.Formulario != null && InputParameter.Formulario.EsRepeticion)
                {
                    this.TrackState(new DataLayerBuilder()
                       .WithSubsections("cuentas", "correos cash", "repetir operacion", "3 operacion ok ", "", "")
                       .WithProductType("cuentas")
                       .WithProcessStep("3")
                       .WithProcessType("operativa cliente")
                       .WithProcessName("retirada efectivo")
                       .WithProcessTerm("retirada efectivo oficina")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProcessStatus(AdobeDataLayerConstants.VALUE_PROCESSSTATUS_COMPLETADO)
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .Build());
                }
                else
                {
                    this.TrackState(new DataLayerBuilder()
                       .WithSubsections("cuentas", "correos cash", "7 operacion ok ", "", "", "")
                       .WithProductType("cuentas")
                       .WithProcessStep("7")
                       .WithProcessType("operativa cliente")
                       .WithProcessName("retirada efectivo")
                       .WithProcessTerm("retirada efectivo oficina")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProcessQuantity(this.InputParameter?.Flat?.ProcessQuantity)
                       .WithProcessStatus(AdobeDataLayerConstants.VALUE_PROCESSSTATUS_COMPLETADO)
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .Build());
                }
            }

        }
    }
}
