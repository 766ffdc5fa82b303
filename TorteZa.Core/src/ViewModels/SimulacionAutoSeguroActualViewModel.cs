/*
 * A wizard step where the user states their current auto insurance: with another company, with the
 * group named Cyvelin, or none. The three nullable flags start from the incoming DatosSeguroAuto.
 * Each selection command then writes all three flags, and Continuar is enabled once any flag is
 * true. On Continuar the choice is written back into DatosSeguroAuto and PolizaVigor may be
 * cleared. It then navigates to the payment-form step when there is no insurance, otherwise to the
 * current-insurer data step, passing the same flat. Initialize prepares that flat and tracks
 * analytics for step 3.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoSeguroActualViewModelArgs : BaseViewModelArgs {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }

    /// <summary>
    /// Step 3 of the auto simulation wizard; IsNonReturnableCheckpoint is false and the close
    /// action uses the cross (UsarAspaParaCancelar).
    /// </summary>
    public class SimulacionAutoSeguroActualViewModel : BaseReturnableWizardViewModel<SimulacionAutoSeguroActualViewModelArgs> {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public SimulacionAutoSeguroActualViewModel() {
        }

        /// <summary>
        /// Analytics flat handed to the next step; set only in Initialize, so it stays null if
        /// Initialize fails before that point.
        /// </summary>
        PropiedadesFlat _flat = null;

        public override async Task Initialize() {
            await base.Initialize();

            try {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                PrecargarDatos();

                if (InputParameter?.Flat != null) {
                    // ProcessTerm becomes the driver count as text, e.g. 2 drivers gives "2"; if
                    // any part of the chain is null the interpolation yields an empty string. The
                    // incoming Flat object is modified in place and reused.
                    InputParameter.Flat.ProcessTerm = $"{InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count()}";
                    _flat = InputParameter.Flat;
                } else {
                    // Without an incoming flat, a new one is created that carries only
                    // ProcessTerm.
                    _flat = new PropiedadesFlat {
                        ProcessTerm = $"{InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count()}",
                    };
                }

                // Tracking reads product fields from InputParameter.Flat, not _flat, so they are
                // null when no flat came in.
                SimulacionAutoSeguroActualFlat();
            }
            catch (Exception ex) {
                await HandleTalvotixError(ex);
            }
            finally {
                IsBusy = false;
            }

        }

		private void PrecargarDatos() {
            EnGrupoCyvelin = InputParameter?.DatosSeguroAuto?.EsSeguroCyvelin;
            NoTieneSeguro = InputParameter?.DatosSeguroAuto?.NoTieneSeguro;
			EnOtraCompania = InputParameter?.DatosSeguroAuto?.EnOtraCompania == null ? null : !InputParameter?.DatosSeguroAuto?.EnOtraCompania;
		}
        
        bool? _enOtraCompania = null;
        public bool? EnOtraCompania {
            get => _enOtraCompania;
            // Every flag setter re-evaluates Continuar, so the button follows each change; the
            // first set also creates the command lazily.
            set  {
                SetProperty(ref _enOtraCompania, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarEnOtraCompaniaCommand;
        public IMvxCommand<bool> SeleccionarEnOtraCompaniaCommand => _seleccionarEnOtraCompaniaCommand ?? (_seleccionarEnOtraCompaniaCommand = new MvxCommand<bool>(opcion => ExecuteSeleccionarEnOtraCompaniaCommand(opcion)));

        /// <summary>
        /// With true this option becomes the only true flag; with false this flag turns false and
        /// the other two turn true. The same pattern holds for the other two selection commands.
        /// </summary>
        private void ExecuteSeleccionarEnOtraCompaniaCommand(bool opcion) {
            EnOtraCompania = opcion;
            EnGrupoCyvelin = !opcion;
            NoTieneSeguro = !opcion;
        }

        bool? _enGrupoCyvelin = null;
        public bool? EnGrupoCyvelin {
            get => _enGrupoCyvelin;
            set {
                SetProperty(ref _enGrupoCyvelin, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarEnGrupoCyvelinCommand;
        public IMvxCommand<bool> SeleccionarEnGrupoCyvelinCommand => _seleccionarEnGrupoCyvelinCommand ?? (_seleccionarEnGrupoCyvelinCommand = new MvxCommand<bool>(opcion => ExecuteSeleccionarEnGrupoCyvelinCommand(opcion)));

        private void ExecuteSeleccionarEnGrupoCyvelinCommand(bool opcion) {
            EnOtraCompania = !opcion;
            EnGrupoCyvelin = opcion;
            NoTieneSeguro = !opcion;
        }

        bool? _noTieneSeguro = null;
        public bool? NoTieneSeguro {
            get => _noTieneSeguro;
            set {
                SetProperty(ref _noTieneSeguro, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarNoTieneSeguroCommand;
        public IMvxCommand<bool> SeleccionarNoTieneSeguroCommand => _seleccionarNoTieneSeguroCommand ?? (_seleccionarNoTieneSeguroCommand = new MvxCommand<bool>(opcion => ExecuteSeleccionarNoTieneSeguroCommand(opcion)));

        private void ExecuteSeleccionarNoTieneSeguroCommand(bool opcion) {
            EnOtraCompania = !opcion;
            EnGrupoCyvelin = !opcion;
            NoTieneSeguro = opcion;
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand() {
            try {
                IsBusy = true;

				bool asegurado1Cyvelin = InputParameter?.DatosSeguroAuto?.EsSeguroCyvelin ?? false;
				// A null selection counts as not choosing another company.
				bool previoSegurop = EnOtraCompania ?? false;
				// Runs before EsSeguroCyvelin is overwritten below, so it compares the value carried
				// in from the previous step with the current selection.
				if (previoSegurop && asegurado1Cyvelin) {
						//-> [APP-2527] Soy asegurado Cyvelin Asegurado y Soy asegurado Cyvelin No implica borrar Dpoliza
						InputParameter.DatosSeguroAuto.Simulacion.PolizaVigor = null;
				}

				// A null flag is read as false; Continuar can only run once one option is true,
				// and every selection command sets all three flags, so they are non-null by then
				// unless PrecargarDatos left one null.
				var sinSeguro = NoTieneSeguro ?? false;
				// EnOtraCompania itself is not stored in DatosSeguroAuto; only these two flags are
				// written back.
				InputParameter.DatosSeguroAuto.EsSeguroCyvelin = EnGrupoCyvelin ?? false;
				InputParameter.DatosSeguroAuto.NoTieneSeguro = sinSeguro;

				// Without insurance there is no current policy to describe, so PolizaVigor is
				// dropped and the current-insurer data step is skipped.
				if (sinSeguro) {
                    // Borramos PolizaVigor
                    if (InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor != null) {
                        InputParameter.DatosSeguroAuto.Simulacion.PolizaVigor = null;
                    }

                    var modelArgs = new SimulacionAutoFormaPagoViewModelArgs {
                        Flat = _flat,
                        DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                    };

                    await _navigationService.Navigate<SimulacionAutoFormaPagoViewModel, SimulacionAutoFormaPagoViewModelArgs>(modelArgs);
                }
                else {
                    // ------------------------------
                    // Gestión PolizaVigor cuando esConGrupoCyvelin = true
                    // ------------------------------
                    if (InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor != null) {
                        // PolizaVigor is cleared here only when the group option is chosen and the
                        // policy has a non-empty CodigoAseguradora; in every other case it is kept
                        // for the next step.
                        if (EnGrupoCyvelin.HasValue && EnGrupoCyvelin.Value) {
                            if (!string.IsNullOrEmpty(InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor?.CodigoAseguradora)) {
                                InputParameter.DatosSeguroAuto.Simulacion.PolizaVigor = null;
                            }
                        }
                    }

                    var modelArgs = new SimulacionAutoDatosAseguradoraActualViewModelArgs {
                        Flat = _flat,
                        DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                    };

                    await _navigationService.Navigate<SimulacionAutoDatosAseguradoraActualViewModel, SimulacionAutoDatosAseguradoraActualViewModelArgs>(modelArgs);
                }
            }
            catch (Exception ex) {
                // Failures are reported through HandleTalvotixError; the finally block still
                // clears IsBusy.
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
            finally {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Enabled when at least one flag is exactly true; all null, all false or any mix of null
        /// and false disables it.
        /// </summary>
        private bool CanExecuteContinuarCommand() {
            if (NoTieneSeguro == true ||
                EnGrupoCyvelin == true ||
                EnOtraCompania == true) {

                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// No data layer is returned through this override; this screen's analytics are sent by
        /// SimulacionAutoSeguroActualFlat during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer() {
            return null;
        }

        /// <summary>
        /// Builds and tracks the step 3 analytics state, firing event 3 with the flat's transaction
        /// id.
        /// </summary>
        private void SimulacionAutoSeguroActualFlat() {
            var builder = new DataLayerBuilder();

            builder.WithSubsections("seguros", "seguro de auto", "3 aseguradora atual", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProcessStep("3")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto")
                .WithProcessStatus("en curso");

            var dl = builder.WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build()
                ;

            TrackState(dl);
        }
    }
}
