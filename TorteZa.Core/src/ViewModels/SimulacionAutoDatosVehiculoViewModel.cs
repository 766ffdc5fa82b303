/*
 * Runs the vehicle-data step of an auto insurance simulation: the user types a brand, picks one of
 * the filtered suggestions, then a model and a version, and continues to the next step. Initialize
 * loads the brand names from ISegurosAutoManager and records the page state. Choosing a suggestion
 * resolves the brand and loads its models, and choosing a model loads its versions.
 * ContinuarCommand writes brand, model and vehicle code into the insurance data and navigates on.
 * Outside iOS each picker dictionary starts with a "0" hint entry that is auto-selected, while on
 * iOS no hint is added and selections start empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using System.Threading;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for this step; DatosSeguroAuto carries insurance data already gathered, which
    /// ExecuteContinuarCommand reuses instead of creating a new object.
    /// </summary>
    public class SimulacionAutoDatosVehiculoViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }

    }

    public class SimulacionAutoDatosVehiculoViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosVehiculoViewModelArgs>
    {
        private PropiedadesFlat _flat;
        /// <summary>
        /// Filled lazily by ExecuteContinuarCommand, first from InputParameter and otherwise with a
        /// new object, so once set it is reused on every later Continuar press.
        /// </summary>
        public DatosSeguroAutoItemViewModel datosSeguroAuto;
        /// <summary>
        /// Source of the most recent suggestion search; each new search cancels the one stored here
        /// before replacing it.
        /// </summary>
        private CancellationTokenSource ctsSugerencias;
        /// <summary>
        /// Raw brand names from the service, nulls included, used for text filtering; it stays null
        /// until LoadMarcas gets a non-empty response.
        /// </summary>
        private List<string> TodasMarcas;
        private IDictionary<string, string> _marcas;
        private KeyValuePair<string, string>? _marcaSeleccionada;
        private string _marca;
        private IList<string> _sugerencias;
        private bool _sugerenciasVisible;
        private IDictionary<string, string> _modelosCoche;
        private KeyValuePair<string, string>? _modeloSeleccionado;
        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarModeloCommand;
        private IDictionary<string, string> _versionesCoche;
        private KeyValuePair<string, string>? _versionSeleccionada;
        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarVersionCommand;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _buscarTextoCommand;
        private IMvxCommand _seleccionarSugerenciaCommand;

        #region override Métodos

        protected override bool IsNonReturnableCheckpoint
        {
            get { return false; }
        }

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public SimulacionAutoDatosVehiculoViewModel() : base()
        {

        }

        /// <summary>
        /// Loads brands before tracking; an exception from either goes to HandleTalvotixError with
        /// its second argument true, and IsBusy is cleared in finally whatever happens.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                await LoadMarcas();

                // Runs only after LoadMarcas succeeds, so a failed brand load skips the analytics
                // call.
                SimulacionAutoDatosVehiculoFlat();

            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Outside iOS the model and version pickers are first seeded with only their hint entry so
        /// the views have something to bind before any brand is chosen.
        /// </summary>
        private async Task LoadMarcas()
        {
            if (!App.IsiOS())
            {
                List<KeyValuePair<string, string>> listMarcas = new List<KeyValuePair<string, string>>();
                List<KeyValuePair<string, string>> listModelos = new List<KeyValuePair<string, string>>();
                listMarcas.Add(new KeyValuePair<string, string>("0", GetLocalizedText("ModeloCocheHint")));
                listModelos.Add(new KeyValuePair<string, string>("0", GetLocalizedText("VersionCocheHint")));

                // Both lists already start with key "0", so the generators add no second hint and
                // each dictionary holds just the hint.
                ModelosCoche = GenerarListadoModelos(listMarcas);
                VersionesCoche = GenerarListadoVersiones(listModelos);
            }
            GetMarcasResponse response = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GetMarcasAutomoviles();
            
            // If the response is null or has no brands, Marcas keeps its previous value and
            // TodasMarcas stays unset.
            if (response != null && response.Marcas.Any())
            {
                TodasMarcas = response.Marcas.ToList();

                List<KeyValuePair<string, string>> listMarcas = new List<KeyValuePair<string, string>>();
                // Keys are 1-based positions among non-null names, e.g. ["AUDI", null, "BMW"]
                // gives {"1":"AUDI","2":"BMW"}, so they never clash with the "0" hint.
                int i = 0;
                foreach (var item in response.Marcas)
                {
                    if (item != null)
                    {
                        i++;
                        listMarcas.Add(new KeyValuePair<string, string>(i.ToString(), item));
                    }
                }

                Marcas = GenerarListadoMarcas(listMarcas);
            }
        }

        /// <summary>
        /// Outside iOS the hint is inserted unconditionally as key "0"; callers must not pass a "0"
        /// key or Dictionary.Add throws on the duplicate.
        /// </summary>
        private Dictionary<string, string> GenerarListadoMarcas(List<KeyValuePair<string, string>> marcas)
        {
            Dictionary<string, string> marcasList = new Dictionary<string, string>();
            if (!App.IsiOS())
            {
                marcasList.Add("0", this.GetLocalizedText("MarcaCocheHint"));
            }

            foreach (KeyValuePair<string, string> item in marcas)
            {                
                marcasList.Add(item.Key, item.Value);
            }

            return marcasList;
        }

        private Dictionary<string, string> GenerarListadoModelos(List<KeyValuePair<string, string>> modelos)
        {
            Dictionary<string, string> modelosList = new Dictionary<string, string>();
            if (!App.IsiOS())
            {
                // The hint is added only when the list does not already start with "0", which
                // avoids a duplicate-key exception when callers pass a hint-only list; an empty
                // list yields a default pair with a null Key, so the hint is added.
                if (modelos.FirstOrDefault().Key != "0")
                {
                    modelosList.Add("0", this.GetLocalizedText("ModeloCocheHint"));
                }
            }

            foreach (KeyValuePair<string, string> item in modelos)
            {
                modelosList.Add(item.Key, item.Value);
            }

            return modelosList;
        }

        /// <summary>
        /// Same rule as for models, but here keys are vehicle codes from the service, so a first
        /// code of "0" would also suppress the hint.
        /// </summary>
        private Dictionary<string, string> GenerarListadoVersiones(List<KeyValuePair<string, string>> modelos)
        {
            Dictionary<string, string> modelosList = new Dictionary<string, string>();
            if (!App.IsiOS())
            {
                if (modelos.FirstOrDefault().Key != "0")
                {
                    modelosList.Add("0", this.GetLocalizedText("VersionCocheHint"));
                }
            }

            foreach (KeyValuePair<string, string> item in modelos)
            {
                modelosList.Add(item.Key, item.Value);
            }

            return modelosList;
        }

        public IDictionary<string, string> Marcas
        {
            get { return _marcas; }
            set { SetProperty(ref _marcas, value); }
        }

        /// <summary>
        /// Every selection setter re-raises CanExecuteChanged on ContinuarCommand so the button
        /// follows CanExecuteContinuarCommand.
        /// </summary>
        public KeyValuePair<string, string>? MarcaSeleccionada
        {
            get { return _marcaSeleccionada; }
            set
            {
                SetProperty(ref _marcaSeleccionada, value);
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();                               
            }
        }

        /// <summary>
        /// Free text typed for the brand, read by ActualizarSugerencias; it differs from
        /// MarcaSeleccionada, which is only set from a chosen suggestion.
        /// </summary>
        public string Marca
        {
            get { return _marca; }
            set
            {
                SetProperty(ref _marca, value);
                (BuscarTextoCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }
        public IList<string> Sugerencias
        {
            get { return _sugerencias; }
            set { SetProperty(ref _sugerencias, value); }
        }

        public bool SugerenciasVisible
        {
            get { return _sugerenciasVisible; }
            set { SetProperty(ref _sugerenciasVisible, value); }
        }

        /// <summary>
        /// Requests models by brand name (Value), not by its numeric key; models are numbered 1..
        /// like brands, and an empty response leaves ModelosCoche unchanged.
        /// </summary>
        private async Task LoadModelos(KeyValuePair<string, string>? marca)
        {
            if (marca != null)
            {
                string marcaModelo = marca.Value.Value;

                GetModelosResponse response = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GetModelosAutomoviles(marcaModelo);                
                if (response != null && response.Modelos.Any())
                {
                    List<KeyValuePair<string, string>> listModelos = new List<KeyValuePair<string, string>>();
                    int i = 0;
                    foreach (var item in response.Modelos)
                    {
                        if (item != null)
                        {
                            i++;
                            listModelos.Add(new KeyValuePair<string, string>(i.ToString(), item));
                        }
                    }

                    ModelosCoche = GenerarListadoModelos(listModelos);
                }
            }
        }

        public IDictionary<string, string> ModelosCoche
        {
            get { return _modelosCoche; }
            set { SetProperty(ref _modelosCoche, value); }
        }

        public KeyValuePair<string, string>? ModeloSeleccionado
        {
            get { return _modeloSeleccionado; }
            set
            {
                SetProperty(ref _modeloSeleccionado, value);
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarModeloCommand
        {
            get
            {
                return _seleccionarModeloCommand ??
                  (_seleccionarModeloCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (modelo) =>
                  {
                      await ExecuteSeleccionarModeloCommand(modelo);
                  }, (modelo) => CanExecuteSeleccionarModeloCommand()));
            }
        }

        /// <summary>
        /// Reselecting the same model and choosing the "0" hint are both ignored; the comparison
        /// uses the "[key, value]" text of the pair, and an unset ModeloSeleccionado renders as an
        /// empty string so any first choice passes.
        /// </summary>
        private async Task ExecuteSeleccionarModeloCommand(KeyValuePair<string, string> modelo)
        {
            try
            {
                IsBusy = true;
                if (ModeloSeleccionado.ToString() != modelo.ToString())
                {
                    if (modelo.Key != "0")
                    {
                        ModeloSeleccionado = modelo;
                        await LoadVersiones(modelo);

                        if (!App.IsiOS())
                        {
                            // Outside iOS the first version is the "0" hint when one was added, so
                            // Continuar stays disabled until the user picks a real version.
                            VersionSeleccionada = VersionesCoche.FirstOrDefault();
                        }
                        else
                        {
                            // On iOS no version is selected, so CanExecuteContinuarCommand
                            // returns false until a version is picked.
                            VersionSeleccionada = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Versions are keyed by CodVehiculo, which ExecuteContinuarCommand later stores as
        /// CodigoVehiculo; a missing brand is sent as an empty string.
        /// </summary>
        private async Task LoadVersiones(KeyValuePair<string, string> modelo)
        {
            if (modelo.Value != null)
            {
                ISegurosAutoManager manager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
                GetVersionesRequest request = new GetVersionesRequest()
                {
                    Marca = MarcaSeleccionada?.Value ?? "",
                    Modelo = modelo.Value,
                    Combustible = "T"
                };
                GetVersionesResponse response = await manager.GetVersionesModelosAutomoviles(request);
                if (response != null && response.Versiones.Any())
                {
                    List<KeyValuePair<string, string>> listModelos = new List<KeyValuePair<string, string>>();
                    foreach (var item in response.Versiones)
                    {
                        if (item != null)
                        {
                            listModelos.Add(new KeyValuePair<string, string>(item.CodVehiculo, item.Version));
                        }
                    }

                    // Replaces the previous version with a default pair (null key and value)
                    // before the new list is bound.
                    VersionSeleccionada = new KeyValuePair<string, string>();
                    VersionesCoche = GenerarListadoVersiones(listModelos);
                }
            }
        }

        private bool CanExecuteSeleccionarModeloCommand()
        {
            return true;
        }

        public IDictionary<string, string> VersionesCoche
        {
            get { return _versionesCoche; }
            set
            {                
                SetProperty(ref _versionesCoche, value);                
            }
        }

        public KeyValuePair<string, string>? VersionSeleccionada
        {
            get { return _versionSeleccionada; }
            set
            {
                SetProperty(ref _versionSeleccionada, value);
                (ContinuarCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarVersionCommand
        {
            get
            {
                return _seleccionarVersionCommand ??
                  (_seleccionarVersionCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (version) =>
                  {
                      await ExecuteSeleccionarVersionCommand(version);
                  }, (modelo) => CanExecuteSeleccionarVersionCommand()));
            }
        }

        /// <summary>
        /// Only stores the choice; nothing is loaded for a version.
        /// </summary>
        private async Task ExecuteSeleccionarVersionCommand(KeyValuePair<string, string> version)
        {
            try
            {
                VersionSeleccionada = version;                
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarVersionCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??
                  (_continuarCommand = new MvxAsyncCommand(async () =>
                  {
                      await ExecuteContinuarCommand();

                  }, () => CanExecuteContinuarCommand()));

            }
        }

        /// <summary>
        /// Uses IsBusyDocumento rather than IsBusy while it works. If the brand or model name is
        /// empty it does nothing, with no message. The vehicle code is the version Key and is taken
        /// only when the version Value is non-empty, e.g. ("12345","1.6") gives "12345" and a
        /// default pair gives "".
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusyDocumento = true;

                string marca = !string.IsNullOrEmpty(MarcaSeleccionada?.Value) ? MarcaSeleccionada?.Value : "";
                string modelo = !string.IsNullOrEmpty(ModeloSeleccionado?.Value) ? ModeloSeleccionado?.Value : "";
                string codigoVersion = !string.IsNullOrEmpty(VersionSeleccionada?.Value) ? VersionSeleccionada?.Key : "";
                if (!string.IsNullOrEmpty(marca) && !string.IsNullOrEmpty(modelo))                
                {
                    // Takes the insurance data from the step arguments, and creates it only if
                    // none was set or passed.
                    if (datosSeguroAuto == null)
                    {
                        datosSeguroAuto = InputParameter?.DatosSeguroAuto;
                    }
                    if (datosSeguroAuto == null)
                    {
                        datosSeguroAuto = new DatosSeguroAutoItemViewModel();
                        datosSeguroAuto.Simulacion = new DatosPoliza() { DatosVehiculo = new DatosVehiculo() };
                    }

                    // When the data came from InputParameter, its Simulacion and DatosVehiculo
                    // must already exist, otherwise these assignments throw and the exception
                    // reaches HandleTalvotixError below.
                    datosSeguroAuto.Simulacion.DatosVehiculo.Marca = marca;
                    datosSeguroAuto.Simulacion.DatosVehiculo.Modelo = modelo;
                    datosSeguroAuto.Simulacion.DatosVehiculo.CodigoVehiculo = codigoVersion;

                    SimulacionAutoCuentanosMasVehiculoViewModelArgs args = new SimulacionAutoCuentanosMasVehiculoViewModelArgs() { Flat = _flat, DatosSeguroAuto = datosSeguroAuto };
                    await _navigationService.Navigate<SimulacionAutoCuentanosMasVehiculoViewModel, SimulacionAutoCuentanosMasVehiculoViewModelArgs>(args);
                }               
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
           

            
        }

        /// <summary>
        /// All three selections must hold a value and the version key must not be the "0" hint;
        /// e.g. outside iOS, right after a model is chosen the version is the hint and this returns
        /// false.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {            
            if (MarcaSeleccionada != null && ModeloSeleccionado != null && VersionSeleccionada != null && VersionSeleccionada?.Key != "0")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The third argument allows concurrent executions, so a new keystroke can start a search
        /// while an earlier one is still waiting; the earlier one is then cancelled through
        /// ctsSugerencias.
        /// </summary>
        public IMvxAsyncCommand BuscarTextoCommand
        {
            get
            {
                return _buscarTextoCommand ??
                    (_buscarTextoCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteBuscarTextoCommand();
                    }, null, true));
            }
        }
        /// <summary>
        /// Debounces typing: each call cancels the previous source and then waits 250 ms, so only
        /// the last search started within that window updates the suggestions. The using disposes
        /// the source when the method ends, which is why Cancel on an older, already disposed
        /// source is wrapped in an empty catch.
        /// </summary>
        private async Task ExecuteBuscarTextoCommand()
        {
            if (ctsSugerencias?.IsCancellationRequested == false)
            {
                try { ctsSugerencias?.Cancel(); } catch { }
            }

            using CancellationTokenSource cts = new CancellationTokenSource();
            ctsSugerencias = cts;
            try
            {
                // Cancellation is expected and swallowed; any other error is only logged at debug
                // level.
                await ActualizarSugerencias(cts.Token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                _log.LogDebug(ex.Message);
            }
        }

        /// <summary>
        /// Blank text clears the suggestions. One or two characters leave the previous list in
        /// place. From three characters on, the input is upper-cased and matched as a
        /// case-sensitive substring, so "aud" becomes "AUD" and matches "AUDI", but a name stored
        /// in lower case never matches.
        /// </summary>
        private async Task ActualizarSugerencias(CancellationToken ct)
        {
            await Task.Delay(250, ct);
            ct.ThrowIfCancellationRequested();

            string marcaSeleccionada = Marca;
            if (string.IsNullOrWhiteSpace(marcaSeleccionada))
            {
                Sugerencias = null;
            }
            else if (marcaSeleccionada.Length > 2)
            {
                marcaSeleccionada = marcaSeleccionada.ToUpper();
                Sugerencias = TodasMarcas.Where(m => m != null && m.Contains(marcaSeleccionada)).ToList();
            }

            // Suggestions are shown only when the list exists and has at least one entry.
            SugerenciasVisible = Sugerencias != null && Sugerencias.Any();
        }

        /// <summary>
        /// The async lambda is not awaited by MvxCommand; errors are handled inside
        /// SeleccionarSugerenciaExecute's own try/catch.
        /// </summary>
        public IMvxCommand SeleccionarSugerenciaCommand
        {
            get
            {
                return _seleccionarSugerenciaCommand ??
                    (_seleccionarSugerenciaCommand = new MvxCommand<string>(async (sugerencia) =>
                    {
                        await SeleccionarSugerenciaExecute(sugerencia);
                    }, null));
            }
        }

        private async Task SeleccionarSugerenciaExecute(string sugerencia)
        {
            try
            {
                Marca = sugerencia;
                Sugerencias = null;
                SugerenciasVisible = false;
                // FirstOrDefault returns a non-nullable pair, so MarcaSeleccionada always holds a
                // value after this line; a name with no exact match gives a pair with null key and
                // value.
                MarcaSeleccionada = Marcas.Where(m => m.Value == Marca).FirstOrDefault();
                IsBusy = true;
                
                if (!App.IsiOS())
                {
                    if (MarcaSeleccionada != null)
                    {
                        // Resets both pickers to hint-only, so the previous brand's models and
                        // versions are not left on screen if the new load returns nothing.
                        ModelosCoche = null;
                        VersionesCoche = null;

                        List<KeyValuePair<string, string>> listMarcas = new List<KeyValuePair<string, string>>();
                        List<KeyValuePair<string, string>> listModelos = new List<KeyValuePair<string, string>>();
                        listMarcas.Add(new KeyValuePair<string, string>("0", GetLocalizedText("ModeloCocheHint")));
                        listModelos.Add(new KeyValuePair<string, string>("0", GetLocalizedText("VersionCocheHint")));
                        ModelosCoche = GenerarListadoModelos(listMarcas);
                        VersionesCoche = GenerarListadoVersiones(listModelos);
                    }
                }

                // Always called, on iOS too, with the pair resolved above.
                await LoadModelos(MarcaSeleccionada);
                if (!App.IsiOS())
                {
                    // Outside iOS the first model is the "0" hint when one was added, and the
                    // version is reset to its first entry as well, so the user must pick both
                    // again.
                    ModeloSeleccionado = ModelosCoche.FirstOrDefault();
                    if (VersionesCoche != null)
                    {
                        VersionSeleccionada = VersionesCoche.FirstOrDefault();
                    }
                }
                else
                {
                    // On iOS both selections become default pairs with null key and value instead
                    // of a hint.
                    ModeloSeleccionado = new KeyValuePair<string, string>();
                    VersionSeleccionada = new KeyValuePair<string, string>();
                }
                
            }
            catch (Exception ex)
            {
                await base.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Metodos TagManager
        /// <summary>
        /// Returns no data layer; this step's page state is sent through TrackState in
        /// SimulacionAutoDatosVehiculoFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records step 1 of the auto insurance simulation as started, taking product and
        /// transaction data from InputParameter?.Flat; each of these is null when Flat or
        /// InputParameter is missing.
        /// </summary>
        private void SimulacionAutoDatosVehiculoFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "1 datos vehiculo", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProcessStep("1")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #endregion

    }
}
