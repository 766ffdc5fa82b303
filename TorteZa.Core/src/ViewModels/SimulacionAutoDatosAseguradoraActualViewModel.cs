/*
 * Collects the details of the car policy already in force, as one step of a car insurance
 * simulation wizard. Initialize reads the Cyvelin flag from the incoming arguments and loads the
 * insurer list from ISegurosAutoManager only when that flag is not true. It then restores any
 * earlier answers from the stored PolizaVigor. The selection and entry setters re-evaluate
 * ContinuarCommand, whose rules depend on the flag. Continuing writes a new PolizaVigor into the
 * shared DatosSeguroAuto object and navigates on with that same object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosAseguradoraActualViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosAseguradoraActualViewModelArgs>
    {
        #region PROPERTIES
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Copied from the arguments in Initialize. A null value is handled like false, both when
        /// loading insurers and in the Continue check.
        /// </summary>
        private bool? _esSeguroCyvelin;
        private string _descripcion = string.Empty;
        private IDictionary<string, string> _aseguradoras;
        /// <summary>
        /// Null means no insurer is chosen. Outside the Cyvelin case, the Continue check requires a
        /// value here.
        /// </summary>
        private KeyValuePair<string, string>? _aseguradoraSeleccionada;
        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarAseguradoraCommand;
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// The Continue check tests this text, not FechaVencimiento, so every path that sets the
        /// date must also set this string.
        /// </summary>
        private string _fechaVencimientoStr;
        private IMvxAsyncCommand _seleccionarFechaVencimientoCommand;
        private string _digitosPoliza = string.Empty;
        private IMvxAsyncCommand _continuarCommand;
        #endregion
        #region PROPERTIES

        public bool? EsSeguroCyvelin
        {
            get => _esSeguroCyvelin;
            set => SetProperty(ref _esSeguroCyvelin, value);
        }
        
        public IDictionary<string, string> Aseguradoras
        {
            get => _aseguradoras;
            set => SetProperty(ref _aseguradoras, value);
        }
        public KeyValuePair<string, string>? AseguradoraSeleccionada
        {
            get => _aseguradoraSeleccionada;
            // Raises CanExecuteChanged even when the value is unchanged. Reading ContinuarCommand
            // here creates the command if it does not exist yet.
            set
            {
                SetProperty(ref _aseguradoraSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The parameter is one entry of Aseguradoras, so its Key is the insurer code that is later
        /// stored as CodigoAseguradora.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarAseguradoraCommand => _seleccionarAseguradoraCommand ??=
            new MvxAsyncCommand<KeyValuePair<string, string>>(async aseguradora => await ExecuteSeleccionarAseguradoraCommand(aseguradora),
            aseguradora => CanExecuteSeleccionarAseguradoraCommand());

        private async Task ExecuteSeleccionarAseguradoraCommand(KeyValuePair<string, string> aseguradora)
        {
            try
            {
                AseguradoraSeleccionada = aseguradora;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex,
                        false,
                        "Client Operation",
                        "",
                        -1,
                        "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarAseguradoraCommand()
        {
            return true;
        }

        public DateTime? FechaVencimiento
        {
            get => _fechaVencimiento;
            set => SetProperty(ref _fechaVencimiento, value);
        }
        
        public string FechaVencimientoStr
        {
            get => _fechaVencimientoStr;
            set
            {
                SetProperty(ref _fechaVencimientoStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaVencimientoCommand => _seleccionarFechaVencimientoCommand ??=
            new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaVencimientoCommand(),
            () => CanExecuteSeleccionarFechaVencimientoCommand());

        private async Task ExecuteSeleccionarFechaVencimientoCommand()
        {
            try
            {
                // The picker opens on the current date when none has been chosen yet.
                var date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaVencimiento ?? DateTime.Now
                });
                // A null result is treated as a cancelled dialog, so the earlier date and text are
                // kept.
                if (date != null)
                {
                    FechaVencimiento = date;
                    // In a custom format string, "/" is replaced by the current culture's date
                    // separator, so the text is not always slash-separated.
                    FechaVencimientoStr = ((DateTime)date).ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex,
                       false,
                       "Client Operation",
                       "",
                       -1,
                       "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarFechaVencimientoCommand()
        {
            return true;
        }

        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        public string DigitosPoliza
        {
            get => _digitosPoliza;
            set
            {
                SetProperty(ref _digitosPoliza, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??=
            new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Cleared in finally, so a failed navigation does not leave the busy state set.
                IsBusyDocumento = true;
                // Overwrites any earlier PolizaVigor so that returning to this step and continuing
                // replaces the stored answers. The code falls back to "" when no insurer is
                // selected, as in the Cyvelin case.
                InputParameter.DatosSeguroAuto.Simulacion.PolizaVigor = new PolizaVigor
                {
                    CodigoAseguradora = AseguradoraSeleccionada.HasValue ? AseguradoraSeleccionada.Value.Key : "",
                    TipoAseguradora = EsSeguroCyvelin.HasValue && (bool)EsSeguroCyvelin ? TipoAseguradora.Cyvelin : TipoAseguradora.Otras,
                    FechaVencimiento = FechaVencimiento,
                    UltimosDigitos = DigitosPoliza
                };
                // The same DatosSeguroAuto object, now holding the PolizaVigor written above, is
                // passed to the next step.
                var parametros = new SimulacionAutoFormaPagoViewModelArgs
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };
                await _navigationService.Navigate<SimulacionAutoFormaPagoViewModel, SimulacionAutoFormaPagoViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex,
                        false,
                        "Client Operation",
                        "",
                        -1,
                        "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // A null flag falls into the else branch, so the stricter non-Cyvelin rules apply.
            if (EsSeguroCyvelin != null && (bool)EsSeguroCyvelin)
            {
                // When the insurer is Cyvelin, no insurer list is shown, so only a date and some
                // digits are required, with no length check.
                return !string.IsNullOrEmpty(FechaVencimientoStr) && !string.IsNullOrEmpty(DigitosPoliza);
            }
            else
            {
                // When the insurer is not Cyvelin, an insurer must be selected and exactly five
                // policy digits entered. For example, "12345" passes and "1234" does not.
                return AseguradoraSeleccionada.HasValue && (App.IsiOS() || AseguradoraSeleccionada.Value.Key != "0") && !string.IsNullOrEmpty(FechaVencimientoStr) && !string.IsNullOrEmpty(DigitosPoliza) && DigitosPoliza.Length == 5;
            }
        }
        #endregion

        public override async Task Initialize()
        {
            // The base initialization runs first, outside the try block, so its exceptions are not
            // handled here.
            await base.Initialize();
            try
            {
                IsBusy = true;            

                Title = this.GetLocalizedText("Title");

                // Whatever the arguments hold here also chooses which text Descripcion shows
                // below.
                EsSeguroCyvelin = InputParameter?.DatosSeguroAuto?.EsSeguroCyvelin;
                
                // The list is loaded only when the policy is not known to be with Cyvelin. A null
                // flag is treated like "other insurer".
                if (EsSeguroCyvelin == null || !(bool)EsSeguroCyvelin)
                {
                    await LoadAseguradoras();
                }

                // Runs after the list is loaded, because pre-selection matches against
                // Aseguradoras. In the Cyvelin case Aseguradoras stays null, so only the date and
                // digits are restored.
                PrecargarDatos();

                Descripcion = (EsSeguroCyvelin ?? false) ? this.GetLocalizedText("SeguroCyvelin") : this.GetLocalizedText("SeguradoraActual");

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex,
                    true,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Any exception from the manager call or from building the dictionary reaches the catch in
        /// Initialize.
        /// </summary>
        private async Task LoadAseguradoras()
        {            
            // Reset to an empty dictionary before the call. A null or empty response then leaves
            // an empty list with no hint entry, not an earlier list.
            Aseguradoras = new Dictionary<string, string>();
            // The manager is resolved from the IoC container on each load, not injected.
            GetAseguradorasResponse response = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GetAseguradorasAutomoviles();
            if (response != null && response.Aseguradoras != null && response.Aseguradoras.Any())
            {
                Aseguradoras = GenerarListadoAsegyradorasConValorPorDefecto(response.Aseguradoras);
            }
        }

        private void PrecargarDatos()
        {
            // Pre-selects the insurer whose key matches the stored code. If nothing matches,
            // FirstOrDefault returns an empty Nullable, so no insurer is selected.
            if (Aseguradoras != null && Aseguradoras.Any()) AseguradoraSeleccionada = Aseguradoras.Where(a => a.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor?.CodigoAseguradora).Select(a => (KeyValuePair<string, string>?)a).FirstOrDefault();
            // Restores both the date and its text, so the Continue check can pass without
            // reopening the picker.
            if (InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor?.FechaVencimiento != null)
            {
                FechaVencimiento = InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor?.FechaVencimiento;
                FechaVencimientoStr = FechaVencimiento?.ToString("dd/MM/yyyy");
            }
            // Falls back to "" rather than null. Both cases fail the Continue check in the same
            // way.
            DigitosPoliza = InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor?.UltimosDigitos ?? "";
        }


        /// <summary>
        /// Builds the list that the insurer selector shows, keyed by insurer code with the
        /// description as the value. For example, codes "A" and "B" outside iOS give the entries
        /// "0" (hint), "A" and "B".
        /// </summary>
        private Dictionary<string, string> GenerarListadoAsegyradorasConValorPorDefecto(IEnumerable<Aseguradora> data)
        {
            var dictionary = new Dictionary<string, string>();

            // Outside iOS a hint entry with key "0" is placed first. Choosing it satisfies
            // HasValue, but the Continue check does not accept "0" as an insurer code.
            if (!App.IsiOS())
            {
                dictionary.Add("0", GetLocalizedText("IndicaAseguradoraHint"));
            }

            foreach (Aseguradora centro in data)
            {
                // Dictionary.Add throws on a duplicate Codigo and on a null Codigo. The "!" only
                // silences nullable warnings and does not stop either case.
                dictionary.Add(centro.Codigo!, centro.Descripcion!);
            }

            return dictionary;
        }
    }
}
