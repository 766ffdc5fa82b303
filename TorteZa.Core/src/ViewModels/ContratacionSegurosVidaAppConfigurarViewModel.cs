/*
 * Drives the step of a life insurance purchase wizard where the user sets the insured amount and
 * the payment frequency. Initialize fetches master data once. From its insured-sum limits it
 * decides whether the amount is editable or fixed, and it then builds the payment-frequency
 * options. Continuar checks the amount against those stored limits, maps the selected option to a
 * frequency and requests a rate simulation. It then navigates to a not-issuable screen, an error
 * screen, or the conditions step with a summary of the simulated policy. ValidarImporte reads the
 * master data that Initialize stores, so Initialize must finish before Continuar runs.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppConfigurarViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppConfigurarViewModelArgs>
    {
        private readonly IValidatorService _validatorService;
        private readonly ISegurosVidaManager _segurosVidaAppManager;

        /// <summary>
        /// Amount actually sent to SimularTarifa. The fixed-amount branch of ImporteMaxMin
        /// assigns it; when the amount is editable it is taken from Importe on Continuar.
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Set by ImporteMaxMin during Initialize, then read by LoadFormasPago and by the range
        /// checks in ValidarImporte.
        /// </summary>
        private GetDatosMaestrosResponse datosMaestrosResponse;

        private IMvxAsyncCommand<KeyValuePair<int, string>> _SeleccionarFormaPagoCommand;
        private IMvxAsyncCommand _ContinuarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        private string importe;
        public string Importe
        {
            get => importe;
            set
            {
                // Every edit re-evaluates whether Continuar is enabled and clears the previous
                // range message, so a stale error disappears as soon as the user types.
                SetProperty(ref importe, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                MensajeImporte = string.Empty;
            }
        }

        private string mensajeImporte;
        public string MensajeImporte
        {
            get => mensajeImporte;
            set => SetProperty(ref mensajeImporte, value);
        }

        private IDictionary<int, string> formasPago;
        public IDictionary<int, string> FormasPago
        {
            get => formasPago;
            set => SetProperty(ref formasPago, value);
        }

        /// <summary>
        /// Nullable so that "nothing chosen" differs from any key; CanExecuteContinuarCommand needs
        /// a value whose key is above 0, which rules out the Android hint at key 0.
        /// </summary>
        private KeyValuePair<int, string>? formaPagoSeleccionada;
        public KeyValuePair<int, string>? FormaPagoSeleccionada
        {
            get => formaPagoSeleccionada;
            set
            {
                SetProperty(ref formaPagoSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }


        /// <summary>
        /// Guidance text under the amount: the allowed range when the amount is editable, or a
        /// default text when it is fixed.
        /// </summary>
        private string _ImporteStr;
        public string ImporteStr
        {
            get => _ImporteStr;
            set => SetProperty(ref _ImporteStr, value);
        }

        private bool _importeEditable;
        public bool ImporteEditable
        {
            get => _importeEditable;
            set => SetProperty(ref _importeEditable, value);
        }

        public ContratacionSegurosVidaAppConfigurarViewModel()
        {
            _validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
            _segurosVidaAppManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is reset in finally, so the loader clears even when the master data fetch
                // throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Must run before LoadFormasPago, which reads the datosMaestrosResponse that this
                // call stores.
                await ImporteMaxMin();
                LoadFormasPago();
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

        private async Task ImporteMaxMin()
        {
            datosMaestrosResponse = await _segurosVidaAppManager.GetDatosMaestros();
            
            // Differing limits let the user type an amount. Equal limits fix it, and so does a
            // missing LimitesSumaAsegurado, since both sides are then null. Example: limits 30000
            // and 30000 set _importe to 30000 and Importe to that value formatted with two
            // decimals in the current culture.
            if (datosMaestrosResponse.LimitesSumaAsegurado?.LimiteSuperiorSumaAsegurado != datosMaestrosResponse.LimitesSumaAsegurado?.LimiteInferiorSumaAsegurado)
            {
                ImporteEditable = true;
                ImporteStr = string.Format(GetLocalizedText("ImporteMaxMin"),
                    datosMaestrosResponse.LimitesSumaAsegurado?.LimiteInferiorSumaAsegurado,
                    datosMaestrosResponse.LimitesSumaAsegurado?.LimiteSuperiorSumaAsegurado);
            }
            else
            {
                ImporteEditable = false;
                // Stored as a decimal here, so Continuar does not need to parse the formatted
                // display string for a fixed amount.
                _importe = datosMaestrosResponse.LimitesSumaAsegurado?.LimiteSuperiorSumaAsegurado ?? 0;
                Importe = datosMaestrosResponse.LimitesSumaAsegurado?.LimiteSuperiorSumaAsegurado
                    .ToString("N2");
                ImporteStr = GetLocalizedText("ImporteDefault");
            }
            
        }

        



        private void LoadFormasPago()
        {
            var dict = new Dictionary<int, string>();
            // On Android a placeholder is added at key 0. It can be selected, but Continuar stays
            // disabled while it is.
            if (App.IsAndroid())
            {
                dict.Add(0, GetLocalizedText("FormaPagoHint"));
            }

            if (datosMaestrosResponse?.FormasPago != null)
            {
                foreach (var formaPago in datosMaestrosResponse.FormasPago)
                {
                    // The key is the option's numeric value and the text is its name. A repeated
                    // option, or one with numeric value 0 on Android, makes Add throw, and
                    // Initialize's catch handles that.
                    dict.Add((int)formaPago, formaPago.ToString());
                }
            }

            // The dictionary is assigned as a whole, so the view gets a single change
            // notification.
            FormasPago = dict;
        }

        #region Commands

        /// <summary>
        /// Created lazily on first access. Running it only stores the chosen option, and it can
        /// always execute.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarFormaPagoCommand =>
            _SeleccionarFormaPagoCommand ?? (_SeleccionarFormaPagoCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(
                async (formaPago) =>
                {
                    await ExecuteSeleccionarFormaPagoCommand(formaPago);
                },
                (formaPago) => CanExecuteSeleccionarFormaPagoCommand())
            );

        private async Task ExecuteSeleccionarFormaPagoCommand(KeyValuePair<int, string> formaPago)
        {
            try
            {
                // The FormaPagoSeleccionada setter also re-evaluates whether Continuar is enabled.
                FormaPagoSeleccionada = formaPago;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarFormaPagoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand =>
            _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteContinuarCommand();
                },
                () => CanExecuteContinuarCommand())
            );

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // A false result skips the simulation and leaves any range message in
                // MensajeImporte for the view.
                if (ValidarImporte())
                {
                    // Reads FormaPagoSeleccionada.Value, relying on CanExecuteContinuarCommand
                    // having required a selection.
                    var formaPagoSeguroVida = MapFormaPagoSeguroVida();
                    // An editable amount is parsed from the text now; a fixed one was already set
                    // by ImporteMaxMin.
                    if (ImporteEditable)
                        _importe = Importe.ToDecimal();
                    var simularTarifaResponse = await _segurosVidaAppManager.SimularTarifa(
                                                                    formaPagoSeguroVida,
                                                                    _importe);

                    // A null or rejected response leads to the error screen. An accepted response
                    // with Status Rejected leads to the not-issuable screen, and any other status
                    // leads to the conditions step.
                    if (simularTarifaResponse != null && !simularTarifaResponse.Rejected)
                    {
                        if (simularTarifaResponse.Status == StatusSeguroVida.Rejected)
                        {
                            var modalArgs = new ContratacionSegurosVidaAppNoEmitibleViewModelArgs();
                            await _navigationService.Navigate<ContratacionSegurosVidaAppNoEmitibleViewModel, ContratacionSegurosVidaAppNoEmitibleViewModelArgs>(modalArgs);
                        }
                        else
                        {

                            // Master data is requested again here to fill in the person's details
                            // for the summary.
                            var datosMaestros = await _segurosVidaAppManager.GetDatosMaestros();

                            var datosSeguro = new DatosSeguroItemViewModel()
                            {
                                Nombre = datosMaestros?.DatosPersona?.Nombre,
                                Apellidos = datosMaestros?.DatosPersona?.Apellidos,
                                NIF = datosMaestros?.DatosPersona?.Nif,
                                FechaNacimiento = datosMaestros?.DatosPersona?.FechaNacimiento?.ToString("dd/MM/yyyy"),
                                CaseId = simularTarifaResponse.CaseId,
                                PrecisaCumplimentarCuestionario = simularTarifaResponse.PrecisaCumplimentarCuestionario,
                                UrlCuestionario = simularTarifaResponse.UrlCuestionario,
                                ImportePrima = new AmountViewModel(Convert.ToDouble(simularTarifaResponse?.Tarifa?.ImportePrima), "€"),
                                PrimaAnual = new AmountViewModel(Convert.ToDouble(simularTarifaResponse?.Tarifa?.PrimaAnual), "€"),
                                ImporteAsegurar = new AmountViewModel(Convert.ToDouble(Importe), "€"),
                                FormaPago = formaPagoSeguroVida,
                                Coberturas = simularTarifaResponse?.Tarifa?.Coberturas,
                            };

                            // Written to the shared Flat before DatosSeguroFlat reads ProcessTerm;
                            // the same Flat is then passed to the next step in args.
                            this.InputParameter.Flat.ProcessQuantity = this.Importe;
                            this.InputParameter.Flat.ProcessTerm = simularTarifaResponse.PrecisaCumplimentarCuestionario ? "no tiene cuestionario de salud" : "tiene cuestionario de salud";
                            
                            // Has to follow the ProcessTerm assignment above, because the tracked
                            // state includes it.
                            DatosSeguroFlat();
                            var args = new ContratacionSegurosVidaAppCondicionesViewModelArgs() { DatosSeguro = datosSeguro, Flat = this.InputParameter?.Flat };
                            await _navigationService.Navigate<ContratacionSegurosVidaAppCondicionesViewModel, ContratacionSegurosVidaAppCondicionesViewModelArgs>(args);
                        }
                    }
                    else
                    {
                        await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel>();
                    }
                }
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

       

        private FormaPagoSeguroVida MapFormaPagoSeguroVida()
        {
            // Example: key 6 gives Semestral. Key 0, 12 or any unlisted key gives Anual.
            switch (FormaPagoSeleccionada.Value.Key)
            {
                case 3:
                    return  FormaPagoSeguroVida.Trimestral;
                case 6:
                    return FormaPagoSeguroVida.Semestral;
                case 12:
                    return FormaPagoSeguroVida.Anual;
                default:
                    return FormaPagoSeguroVida.Anual;
            }
        }

        /// <summary>
        /// Enabled only when the amount text is not blank and a selected option has a key above 0.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return
                !string.IsNullOrEmpty(Importe?.Trim()) &&
                FormaPagoSeleccionada.HasValue &&
                FormaPagoSeleccionada.HasValue &&
                FormaPagoSeleccionada.Value.Key > 0;
        }

        /// <summary>
        /// Example with limits 1000 and 50000: "60000" sets the max message and returns false,
        /// "500" sets the min message and returns false, and "20000" returns true. Blank text
        /// returns false with no message. Text that is not a valid double skips both range checks
        /// and returns true.
        /// </summary>
        private bool ValidarImporte()
        {
            if (!string.IsNullOrEmpty(Importe?.Trim()))
            {
                if (Importe.IsValidDouble() && Importe.ToDecimal() > datosMaestrosResponse.LimitesSumaAsegurado.LimiteSuperiorSumaAsegurado)
                {
                    MensajeImporte = string.Format(GetLocalizedText("ImporteMaxError"), datosMaestrosResponse.LimitesSumaAsegurado?.LimiteSuperiorSumaAsegurado);
                    return false;
                }

                else if (Importe.IsValidDouble() && Importe.ToDecimal() < datosMaestrosResponse.LimitesSumaAsegurado?.LimiteInferiorSumaAsegurado)
                {
                    MensajeImporte = string.Format(GetLocalizedText("ImporteMinError"), datosMaestrosResponse.LimitesSumaAsegurado?.LimiteInferiorSumaAsegurado);
                    return false;
                }
                else return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// No data layer is built for this screen; the step's analytics are sent by DatosSeguroFlat
        /// after a successful simulation.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends a tracking state marking step 1 of the simulation as started. It takes the
        /// transaction id, process term and origin from the input's Flat, and the null-conditional
        /// reads pass null for any that are absent.
        /// </summary>
        private void DatosSeguroFlat()
        {
            this.TrackState(
                    (new DataLayerBuilder())
                    .WithSubsections("seguros", "simulacion seguro Renrara Personal", "1 datos del seguro", "", "", "")
                    .WithProductName("seguro Renrara Personal")
                    .WithProductType("seguros")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessStep("1")
                    .WithProcessType("simulacion")
                    .WithProcessName("simulacion seguro Renrara Personal")
                    .WithProcessStatus("iniciado")
                    .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(1, this.InputParameter?.Flat?.TransactionId)
                    .Build()
                    );
        }
    }
}
