/*
 * Drives the wizard step that collects the main driver of a car insurance simulation: identity
 * document, country of birth, licence type, licence date and birth date. Initialize loads the
 * country and licence-type lists in parallel, then preloads the fields either from the
 * policyholder (Tomador), when the input marks them as main driver, or from the first entry of the
 * simulation's Conductores list. Each field setter re-evaluates ContinuarCommand, which stays
 * disabled until every field is filled. Continuing writes the driver into slot 0 of Conductores
 * inside the shared DatosSeguroAuto and moves to the second-driver step or the current-insurance
 * step, depending on TieneSegundoConductor.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosConductorPrincipalViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosConductorPrincipalViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the bound properties. A null selection field means nothing is chosen
        /// yet, and that keeps ContinuarCommand disabled.
        /// </summary>
        private string? _DocumentoIdentificacion;
        private bool _noEsConductorPrincipal;
        private IDictionary<string, string>? _paises;
        private KeyValuePair<string, string>? _paisOrigenSeleccionado;
        private IMvxCommand<KeyValuePair<string, string>>? _seleccionarPaisNacimientoCommand;
        private IDictionary<string, string>? _tiposCarnet;
        private KeyValuePair<string, string>? _tipoCarnetSeleccionado;
        private IMvxAsyncCommand<KeyValuePair<string, string>>? _seleccionarTipoCarnetCommand;
        /// <summary>
        /// Each date is kept twice: the DateTime goes into the Conductor that is built, and the
        /// dd/MM/yyyy string is what the view shows and what CanExecuteContinuarCommand checks.
        /// </summary>
        private DateTime? _fechaCarnet;
        private string? _fechaCarnetStr;
        private IMvxAsyncCommand? _seleccionarFechaCommand;
        private DateTime? _fechaNacimiento;
        private string? _fechaNacimientoStr;
        private IMvxAsyncCommand? _seleccionarFechaNacimientoCommand;
        private IMvxAsyncCommand? _continuarCommand;
        
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public SimulacionAutoDatosConductorPrincipalViewModel()
        {
        }

        /// <summary>
        /// IsBusy stays on through both catalogue loads and the preload, and the finally block
        /// turns it off even when loading fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await LoadInfo();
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
        /// The manager is resolved from the IoC container on each call.
        /// </summary>
        private async Task LoadInfo()
        {
            var iSegurosAutoManager = Mvx.IoCProvider!.Resolve<ISegurosAutoManager>();
            // Both requests start before either is awaited, so they run concurrently. The awaits
            // after WhenAll only read results that have already finished.
            var _paisesTask = iSegurosAutoManager.GetPaises();
            var _tiposCarnetTask = iSegurosAutoManager.GetTiposCarnet();

            await Task.WhenAll(_paisesTask, _tiposCarnetTask);

            var responsePaises = await _paisesTask;
            var responseTipoCarnet = await _tiposCarnetTask;

            // Both lists must be set before PrecargarDatos, because preselection looks up keys in
            // Paises and TiposCarnet.
            TiposCarnet = responseTipoCarnet;
            Paises = responsePaises;

            PrecargarDatos();
        }

        /// <summary>
        /// Chooses which source fills the form. Main driver: copy the policyholder. Otherwise: copy
        /// Conductores[0]. With no first driver, only the default country is set.
        /// </summary>
        private void PrecargarDatos()
        {
            // EsConductorPrincipal is a nullable bool, so negating null gives null and the ??
            // turns it into true. true gives false, false gives true, and null gives true, so an
            // unknown answer is treated as a different main driver.
            NoEsConductorPrincipal = !InputParameter.DatosSeguroAuto.EsConductorPrincipal ?? true;
            if (!NoEsConductorPrincipal)
            {
                EsConductorPrincipal();
                return;
            }
            else if (InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAtOrDefault(0) is not null)
            {
                // If the stored first driver has the same Nif as the policyholder, that driver
                // came from the policyholder, so it is replaced by an empty Conductor. Any second
                // driver is kept at index 1. For example, [holder, other] becomes [new
                // Conductor(), other].
                if (InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAtOrDefault(0)?.Nif == InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Nif)
                {
                    var conductor = new List<Conductor>
                    {
                        new Conductor()
                    };

                    if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.Count() > 1)
                    {
                        conductor.Add(InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1));
                    }

                    InputParameter.DatosSeguroAuto.Simulacion.Conductores = conductor;
                }
            }

            // NoEsConductorPrincipal is always true here, because the other case returned above.
            // This branch also runs for the blank Conductor just put in slot 0, so the form then
            // loads that blank driver's values.
            if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAtOrDefault(0) is not null && NoEsConductorPrincipal)
            {
                NoConductorPrincipal();
                return;
            }

            // This is reached when there is no first driver, so the country defaults to key 724.
            PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault()!;
        }

        /// <summary>
        /// Fills the form from Tomador. The dates are copied only when the licence date is set and
        /// is not DateTime.MinValue, so an unset licence date leaves both date fields empty for the
        /// user.
        /// </summary>
        private void EsConductorPrincipal()
        {
            var docConductorPrincipal = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador;

            DocumentoIdentificacion = docConductorPrincipal?.Nif;

            if (docConductorPrincipal?.FechaCarnet != null && docConductorPrincipal?.FechaCarnet != DateTime.MinValue)
            {
                FechaCarnet = docConductorPrincipal?.FechaCarnet;
                FechaNacimiento = docConductorPrincipal?.FechaNacimiento;
                FechaCarnetStr = FechaCarnet!.Value.ToString("dd/MM/yyyy");
                FechaNacimientoStr = FechaNacimiento!.Value.ToString("dd/MM/yyyy");
            }

            // The holder's country is used only if it is a key of Paises. Otherwise the 724 entry
            // is used. If no entry has that key, FirstOrDefault gives a default pair with a null
            // Key, and that nullable pair still counts as a non-null selection.
            if (docConductorPrincipal?.Pais is not null && Paises is not null)
            {
                if (Paises.Keys.Contains(docConductorPrincipal?.Pais))
                    PaisOrigenSeleccionado = Paises?.Where(p => p.Key == docConductorPrincipal?.Pais).FirstOrDefault();
                else
                    PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault()!;
            }
            else
                PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault()!;

            // The licence type is preselected only when it is positive and its string form is a
            // key of TiposCarnet, for example 3 matches key "3". Otherwise it stays unset, so the
            // user must pick one before continuing.
            if (docConductorPrincipal?.TipoCarnet > 0 && TiposCarnet is not null)
                if (TiposCarnet.Keys.Contains(docConductorPrincipal?.TipoCarnet.ToString()))
                    TipoCarnetSeleccionado = TiposCarnet?.Where(t => t.Key == docConductorPrincipal?.TipoCarnet.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// Same preload as EsConductorPrincipal, but it reads Conductores[0]. Here the dates are
        /// gated only on the licence date not being DateTime.MinValue.
        /// </summary>
        private void NoConductorPrincipal()
        {
            var conductorPrincipal = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(0)!;

            DocumentoIdentificacion = conductorPrincipal.Nif;

            if (conductorPrincipal.FechaCarnet != DateTime.MinValue)
            {
                FechaCarnet = conductorPrincipal.FechaCarnet;
                FechaNacimiento = conductorPrincipal.FechaNacimiento;
                FechaCarnetStr = FechaCarnet!.Value.ToString("dd/MM/yyyy");
                FechaNacimientoStr = FechaNacimiento!.Value.ToString("dd/MM/yyyy");
            }

            if (conductorPrincipal.Pais is not null && Paises is not null)
            {
                if (Paises.Keys.Contains(conductorPrincipal.Pais))
                    PaisOrigenSeleccionado = Paises?.Where(p => p.Key == conductorPrincipal.Pais).FirstOrDefault();
                else
                    PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault()!;
            }
            else
                PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault()!;

            if (conductorPrincipal.TipoCarnet > 0 && TiposCarnet is not null)
                if (TiposCarnet.Keys.Contains(conductorPrincipal.TipoCarnet.ToString()))
                    TipoCarnetSeleccionado = TiposCarnet?.Where(t => t.Key == conductorPrincipal.TipoCarnet.ToString()).FirstOrDefault();
        }

        #region Properties
        public string? DocumentoIdentificacion
        {
            get => _DocumentoIdentificacion;
            // Every input that ContinuarCommand validates raises RaiseCanExecuteChanged on change,
            // so the continue action enables or disables as the user types or picks.
            set
            {
                SetProperty(ref _DocumentoIdentificacion, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        public bool NoEsConductorPrincipal
        {
            get => _noEsConductorPrincipal;
            // The two date pickers can run only when the driver is not the policyholder, so
            // changing this flag refreshes their CanExecute. Main-driver dates come only from
            // Tomador.
            set
            {
                SetProperty(ref _noEsConductorPrincipal, value);
                SeleccionarFechaCommand?.RaiseCanExecuteChanged();
                SeleccionarFechaNacimientoCommand?.RaiseCanExecuteChanged();
            }
        }

        public IDictionary<string, string>? Paises
        {
            get => _paises;
            // Only this class can replace the country list, while TiposCarnet has a public setter.
            private set => SetProperty(ref _paises, value);
        }

        public KeyValuePair<string, string>? PaisOrigenSeleccionado
        {
            get => _paisOrigenSeleccionado;
            set
            {
                SetProperty(ref _paisOrigenSeleccionado, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisNacimientoCommand => _seleccionarPaisNacimientoCommand ??= new MvxCommand<KeyValuePair<string, string>>(ExecuteSeleccionarPaisNacimientoCommand, CanExecuteSeleccionarPaisNacimientoCommand);

        private void ExecuteSeleccionarPaisNacimientoCommand(KeyValuePair<string, string> opcion)
        {
            PaisOrigenSeleccionado = opcion;
        }

        /// <summary>
        /// Rejects a default KeyValuePair, whose Key is null, so an empty option cannot become the
        /// selected country.
        /// </summary>
        private bool CanExecuteSeleccionarPaisNacimientoCommand(KeyValuePair<string, string> opcion)
        {
            return opcion.Key is not null;
        }

        public IDictionary<string, string>? TiposCarnet
        {
            get => _tiposCarnet;
            set => SetProperty(ref _tiposCarnet, value);
        }

        public KeyValuePair<string, string>? TipoCarnetSeleccionado
        {
            get => _tipoCarnetSeleccionado;
            set
            {
                SetProperty(ref _tipoCarnetSeleccionado, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The lambda forwards the parameter. The CanExecute ignores it and always allows
        /// selection.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoCarnetCommand => _seleccionarTipoCarnetCommand ??= new MvxAsyncCommand<KeyValuePair<string, string>>(async (tipoCarnet) => await ExecuteSeleccionarTipoCarnetCommand(tipoCarnet), tipoCarnet => CanExecuteSeleccionarTipoCarnetCommand());

        private async Task ExecuteSeleccionarTipoCarnetCommand(KeyValuePair<string, string> tipoCarnet)
        {
            try
            {
                TipoCarnetSeleccionado = tipoCarnet;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTipoCarnetCommand()
        {
            return true;
        }

        public DateTime? FechaCarnet
        {
            get => _fechaCarnet;
            set => SetProperty(ref _fechaCarnet, value);
        }

        public string? FechaCarnetStr
        {
            get => _fechaCarnetStr;
            set
            {
                SetProperty(ref _fechaCarnetStr, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaCommand => _seleccionarFechaCommand ??= new MvxAsyncCommand(ExecuteSeleccionarFechaCommand, CanExecuteSeleccionarFechaCommand);

        private async Task ExecuteSeleccionarFechaCommand()
        {
            try
            {
                // The picker starts at the current licence date or today, and MaximumDate stops
                // future dates from being chosen.
                var date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,                    
                    SelectedDate = FechaCarnet ?? DateTime.Now,
                    MaximumDate = DateTime.Now
                });

                // A null result, such as a cancelled dialog, leaves both the date and its string
                // unchanged.
                if (date != null)
                {
                    FechaCarnet = date;
                    // The string is set after the DateTime because only the string setter
                    // re-evaluates ContinuarCommand.
                    FechaCarnetStr = date.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFechaCommand()
        {
            return NoEsConductorPrincipal;
        }
        public DateTime? FechaNacimiento
        {
            get => _fechaNacimiento;
            set => SetProperty(ref _fechaNacimiento, value);
        }

        public string? FechaNacimientoStr
        {
            get => _fechaNacimientoStr;
            set
            {
                SetProperty(ref _fechaNacimientoStr, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand => _seleccionarFechaNacimientoCommand ??= new MvxAsyncCommand(ExecuteSeleccionarFechaNacimientoCommand, CanExecuteSeleccionarFechaNacimientoCommand);

        private async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                // The birth date picker works like the licence date picker. It starts at the
                // stored birth date or today and allows no future date.
                var date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,                    
                    SelectedDate = FechaNacimiento ?? DateTime.Now,
                    MaximumDate = DateTime.Now
                });

                if (date != null)
                {
                    FechaNacimiento = date;
                    FechaNacimientoStr = date.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFechaNacimientoCommand()
        {
            return NoEsConductorPrincipal;
        }

        /// <summary>
        /// The command is created on first access. The setters use ?. on it, so changes made before
        /// the view binds do not create it early.
        /// </summary>
        public IMvxAsyncCommand? ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
        /// <summary>
        /// Builds the main driver from the form fields and writes it into the shared simulation
        /// before navigating, so the next step receives the updated Conductores.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Int32.Parse needs a selected licence type with a numeric key.
                // CanExecuteContinuarCommand only guarantees the selection is not null, and a
                // non-numeric key throws into HandleTalvotixError. Missing dates fall back to the
                // current moment.
                var newConductorPrincipal = new Conductor { Nif = DocumentoIdentificacion, Pais = PaisOrigenSeleccionado?.Key, TipoCarnet = Int32.Parse(TipoCarnetSeleccionado?.Key!), FechaCarnet = FechaCarnet ?? DateTime.Now, FechaNacimiento = FechaNacimiento ?? DateTime.Now };

                var conductorPrincipal = newConductorPrincipal;

                var conductorList = new System.Collections.ObjectModel.ObservableCollection<Conductor>();

                // If drivers already exist, they are copied and only index 0 is overwritten, so a
                // second driver is kept. For example, [old, second] becomes [new, second]. With an
                // empty list, the new driver becomes the only entry.
                if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.Any())
                {
                    conductorList = new System.Collections.ObjectModel.ObservableCollection<Conductor>(InputParameter.DatosSeguroAuto.Simulacion.Conductores);
                    if (conductorList is not null)
                        conductorList[0] = conductorPrincipal;
                }
                else
                    conductorList = new System.Collections.ObjectModel.ObservableCollection<Conductor> { conductorPrincipal };

                InputParameter.DatosSeguroAuto.Simulacion.Conductores = conductorList;

                // A null TieneSegundoConductor counts as false through GetValueOrDefault, so the
                // flow goes to the current-insurance step.
                if (InputParameter.DatosSeguroAuto.TieneSegundoConductor.GetValueOrDefault())
                {
                    SimulacionAutoDatosConductorSecundarioViewModelArgs args = new()
                    {
                        DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    };

                    await _navigationService.Navigate<SimulacionAutoDatosConductorSecundarioViewModel, SimulacionAutoDatosConductorSecundarioViewModelArgs>(args);
                }
                else
                {
                    //Por si venimos de la pantalla anterior
                    if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.Count() > 1)
                    {
                        // Only index 1 is removed. A list of [main, second] becomes [main], so a
                        // second driver entered earlier is dropped when the flag no longer asks
                        // for one.
                        var conductorList2 = InputParameter.DatosSeguroAuto.Simulacion.Conductores.ToList();
                        conductorList2.RemoveAt(1);
                        InputParameter.DatosSeguroAuto.Simulacion.Conductores = conductorList2;
                    }

                    SimulacionAutoSeguroActualViewModelArgs args = new()
                    {
                        DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    };

                    await _navigationService.Navigate<SimulacionAutoSeguroActualViewModel, SimulacionAutoSeguroActualViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the driver or navigating goes to HandleTalvotixError,
                // and the finally block always clears IsBusyDocumento.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// All six checks must pass. The document must be 1 to 12 characters long, so a 9-character
        /// value passes and a 13-character one fails. Country and licence type must be selected,
        /// and both date strings must be non-empty.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return !string.IsNullOrEmpty(DocumentoIdentificacion) && DocumentoIdentificacion?.Length <= 12 && PaisOrigenSeleccionado != null && TipoCarnetSeleccionado != null && !string.IsNullOrEmpty(FechaCarnetStr) && !string.IsNullOrEmpty(FechaNacimientoStr);
        }
        #endregion
    }
}
