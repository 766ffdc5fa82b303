/*
 * Drives the home-details step of a home insurance simulation wizard. It loads the picker master
 * lists, pre-fills the form from a property valuation lookup on the address already held in
 * InputParameter.DatosSegurosHogar, lets the user adjust the values, and forwards them to the
 * security measures step. Initialize builds the picker dictionaries, runs the lookup, writes any
 * returned values into DatosSegurosHogar, and only then copies them into the bound properties
 * through PrecargarDatos. Selection and stepper commands change those properties, and their
 * setters re-evaluate ContinuarCommand and the stepper limits. ContinuarCommand validates the
 * years, writes every bound value back into the same DatosSegurosHogar object and navigates with
 * it, so that object is the state shared with the other wizard steps. On Android, key -1 marks a
 * placeholder picker row that never counts as a choice.
 */
using static Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarDatosDomicilioViewModel
        : BaseReturnableWizardViewModel<SimulacionHogarDatosDomicilioViewModelArgs>
    {
        /// <summary>
        /// Step sizes for the three steppers. Built area moves in tens while its limits are 20 and
        /// 1000, so a value that is not a multiple of ten can step outside the range Continue
        /// accepts; annexes and bathrooms move by one and stay on whole units.
        /// </summary>
        private const int METROS_CONSTRUIDOS_STEP = 10;
        private const int METROS_ANEXOS_STEP = 1;
        private const int NUMERO_BANOS_STEP = 1;

        private Dictionary<int, string> _Anios;
        /// <summary>
        /// An empty error string means no inline error is shown; ExecuteContinuarCommand sets or
        /// clears both error strings on every run.
        /// </summary>
        private string _errorAnoConstruccion = string.Empty;
        private string _errorAnoUltimaRehabilitacion = string.Empty;
        /// <summary>
        /// Years are kept as text because they come from a picker and from the valuation service as
        /// strings; they are only parsed to numbers when Continue runs.
        /// </summary>
        private string _FechaConstruccion;
        private string _FechaRehabilitacion;

        private IDictionary<UbicacionDto, string> _TiposUbicacion;
        protected override bool IsNonReturnableCheckpoint { get { return false; } }
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Each selection is nullable so that "nothing chosen yet" is distinct from any real
        /// option, and CanExecuteContinuarCommand tests for null before reading the key.
        /// </summary>
        private KeyValuePair<UbicacionDto, string>? _TiposUbicacionSeleccionado;
        private IMvxCommand<KeyValuePair<UbicacionDto, string>> _seleccionarTiposUbicacionCommand;
        private IMvxAsyncCommand _seleccionarAnoConstruccionCommand;

        private IDictionary<TipoConstruccion, string> _tiposConstruccion;
        private KeyValuePair<TipoConstruccion, string>? _tipoConstruccionSeleccionado;
        private IMvxCommand<KeyValuePair<TipoConstruccion, string>> _seleccionarTipoConstruccionCommand;

        private IDictionary<TipoCalidadViviendaDto, string> _calidadesConstruccion;
        private KeyValuePair<TipoCalidadViviendaDto, string>? _calidadConstruccionSeleccionado;
        private IMvxCommand<KeyValuePair<TipoCalidadViviendaDto, string>> _seleccionarCalidadConstruccionCommand;

        private IDictionary<TipoViviendaDto, string> _tiposVivienda;
        private KeyValuePair<TipoViviendaDto, string>? _tipoViviendaSeleccionado;
        private IMvxCommand<KeyValuePair<TipoViviendaDto, string>> _seleccionarTipoViviendaCommand;

        private IDictionary<UsoViviendaDto, string> _usosVivienda;
        private KeyValuePair<UsoViviendaDto, string>? _usoViviendaSeleccionado;
        private IMvxCommand<KeyValuePair<UsoViviendaDto, string>> _seleccionarUsoViviendaCommand;

        /// <summary>
        /// Starts at the lowest built area Continue accepts, but PrecargarDatos replaces it during
        /// Initialize with the stored area, or 0 when none is stored.
        /// </summary>
        private int _metrosConstruidos = 20;
        private IMvxCommand _restarMetrosConstruidosCommand;
        private IMvxCommand _sumarMetrosConstruidosCommand;

        /// <summary>
        /// Annexes start at 0, the lowest value both the minus stepper and Continue allow.
        /// </summary>
        private int _metrosAnexos = 0;
        private IMvxCommand _restarMetrosAnexosCommand;
        private IMvxCommand _sumarMetrosAnexosCommand;

        /// <summary>
        /// Bathrooms start at 1, the lowest value both the minus stepper and Continue allow.
        /// </summary>
        private int _numeroBanos = 1;
        private IMvxCommand _restarNumeroBanosCommand;
        private IMvxCommand _sumarNumeroBanosCommand;


        private IMvxAsyncCommand _continuarCommand;

        public SimulacionHogarDatosDomicilioViewModel()
        {

        }

        /// <summary>
        /// The order matters: master lists first, then the valuation lookup that matches codes
        /// against two of those lists, then PrecargarDatos, then analytics. A failure at any step
        /// skips everything after it, including the analytics call.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Set inside the try so the finally block clears it whatever happens below.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The manager is resolved from the MvvmCross IoC container at this point and used
                // for both service calls that follow.
                ISegurosHogarManager _segurosHogarManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosHogarManager>();

                // - Realizar la llamada al endpoint [GetDatosMaestrosHogar]
                GetDatosMaestrosHogarResponse response = await _segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();

                // These lists must exist before the valuation data is read, because the quality
                // and dwelling type codes are matched against CalidadesConstruccion and
                // TiposVivienda further down. A null list from the service makes its builder throw
                // inside foreach, which ends in the catch block.
                TiposConstruccion = GenerarListadoTiposConstruccion(response.TiposConstruccion);
                CalidadesConstruccion = GenerarListadoCalidadesConstruccion(response.CalidadesConstruccion);
                TiposVivienda = GenerarListadoTiposVivienda(response.TiposVivienda);
                UsosVivienda = GenerarListadoUsosVivienda(response.UsosVivienda);
                TiposUbicacion = GenerarListadoTiposUbicacion(response.Ubicacion);

                // The lookup request is built only from the address fields already stored in
                // DatosSegurosHogar by an earlier step; the floor and door text travels as
                // RestoDomicilio.
                ConsultaDomicilioInmuebleSegurosHogarRequest consultaDomicilioInmuebleSegurosHogarRequest =
                    new ConsultaDomicilioInmuebleSegurosHogarRequest()
                    {
                        CodigoPostal =  InputParameter.DatosSegurosHogar.DomicilioCodigoPostal,
                        Localidad =  InputParameter.DatosSegurosHogar.DomicilioPoblacion,
                        Provincia =  InputParameter.DatosSegurosHogar.DomicilioProvincia,
                        TipoVia = new TipoVia()
                        {
                            Codigo =  InputParameter.DatosSegurosHogar.DomicilioTipoViaCodigo,
                            Descripcion = InputParameter.DatosSegurosHogar.DomicilioTipoViaDescripcion
                        },
                        NombreVia =  InputParameter.DatosSegurosHogar.DomicilioNombreVia,
                        NumeroVia = InputParameter.DatosSegurosHogar.DomicilioNumero,
                        RestoDomicilio = InputParameter.DatosSegurosHogar.DomicilioPiso,
                    };

                // The response object itself may be null, which the next check allows for.
                ConsultaDomicilioInmuebleSegurosHogarResponse consultaDomicilioInmuebleSegurosHogarResponse =
                    await _segurosHogarManager.ConsultarDomicilioInmuebleSeguroHogar(
                        consultaDomicilioInmuebleSegurosHogarRequest);

                // Without valuation data nothing is prefilled from the lookup, and PrecargarDatos
                // falls back to whatever DatosSegurosHogar already holds.
                if (consultaDomicilioInmuebleSegurosHogarResponse is not null && consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua is not null)
                {
                    // Missing capital strings become zero rather than null, so later steps always
                    // receive a number.
                    InputParameter.DatosSegurosHogar.CapitalAsegurableContenidoSegurValua = !string.IsNullOrEmpty(consultaDomicilioInmuebleSegurosHogarResponse?.DatosSegurValua?.CapitalAsegurableContenidoSegurValua) ? consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.CapitalAsegurableContenidoSegurValua.ToDecimal() : decimal.Zero;
                    // Content and building capitals are stored separately; both are overwritten on
                    // every successful lookup, even when the service sends them empty.
                    InputParameter.DatosSegurosHogar.CapitalAsegurableContinenteTotalSegurValua = !string.IsNullOrEmpty(consultaDomicilioInmuebleSegurosHogarResponse?.DatosSegurValua?.CapitalAsegurableContinenteTotalSegurValua) ? consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.CapitalAsegurableContinenteTotalSegurValua.ToDecimal() : decimal.Zero;

                    // The year string is stored exactly as received apart from the empty and "0"
                    // cases, so it may still be non-numeric when it later reaches int.Parse in
                    // ExecuteContinuarCommand.
                    string anoConstruccion = consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.AnyoConstruccionSegurValua;
                    // A year of "0" from the valuation service is treated as unknown and stored as
                    // empty, so the picker stays blank and Continue stays disabled until a year is
                    // chosen.
                    InputParameter.DatosSegurosHogar.AnoConstruccion = !string.IsNullOrEmpty(anoConstruccion) && anoConstruccion != "0" ? anoConstruccion : string.Empty;

                    // The renovation year follows the same "0 or empty means unknown" rule as the
                    // construction year.
                    string anyoUltimaReformaSegurValua = consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.AnyoUltimaReformaSegurValua;
                    InputParameter.DatosSegurosHogar.AnoRehabilitacion = !string.IsNullOrEmpty(anyoUltimaReformaSegurValua) && anyoUltimaReformaSegurValua != "0" ? anyoUltimaReformaSegurValua : string.Empty;

                    // Unparseable areas become 0; for built area that is below the minimum of 20,
                    // which keeps Continue disabled and the minus button off until the user raises
                    // it.
                    InputParameter.DatosSegurosHogar.MetrosConstruidos = int.TryParse(consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.SuperficieConstruidaSegurValua, out int superficieConstruida) ? superficieConstruida : 0;
                    // The annex area is taken from the parcel surface field of the valuation data.
                    InputParameter.DatosSegurosHogar.MetrosConstruidosAnexos = int.TryParse(consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.SuperficieParcelaSegurValua, out int superficieOtroSedificacion) ? superficieOtroSedificacion : 0;
                    // Bathrooms default to 1 on parse failure, matching the minimum enforced by
                    // the stepper.
                    InputParameter.DatosSegurosHogar.NumeroBanos = int.TryParse(consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.NumeroBanyosSegurValua, out int numBanyos) ? numBanyos : 1;

                    // The numeric code is matched against the master list loaded above; no match
                    // yields a default pair whose key is the enum's zero value, not null.
                    if (int.TryParse(consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.CboPr4757,
                            out int calidadConstruccion))
                    {
                        // The code is compared with each key's integer value. Example: a code of 3
                        // selects the entry whose enum key casts to 3. On Android a code of -1
                        // would match the placeholder row, which Continue then treats as no
                        // selection.
                        InputParameter.DatosSegurosHogar.CalidadConstruccion = CalidadesConstruccion.FirstOrDefault(
                            c => (int)c.Key == calidadConstruccion);
                    }

                    if (int.TryParse(consultaDomicilioInmuebleSegurosHogarResponse.DatosSegurValua.TipoVivienda,
                            out int tipoVivienda))
                    {
                        // Same matching as for quality, against TiposVivienda. Building material
                        // and use are not provided by the lookup, so those two keep whatever
                        // DatosSegurosHogar already held.
                        InputParameter.DatosSegurosHogar.TipoVivienda = TiposVivienda.FirstOrDefault(
                            c => (int)c.Key == tipoVivienda);
                    }
                }

                // Must run after the master lists are built and the valuation prefill, since it
                // copies those stored values into the bound properties.
                PrecargarDatos();

                // Analytics are sent only when the whole load succeeded, because this call sits
                // inside the try after every step that can throw.
                SimulacionHogarDatosViviendaFlat();
            }
            catch (Exception ex)
            {
                // Any failure loading master data or the valuation lookup ends here; the screen
                // stays with whatever lists were already assigned.
                await HandleTalvotixError(
                    ex: ex,
                    navigateBack: true,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1,
                    url: "https://www.talvotix.example/forms/informacion");
            }
            finally
            {
                // Runs on both success and failure so the busy indicator is always cleared.
                IsBusy = false;
            }
        }

        public Dictionary<int, string> Anios
        {
            get => _Anios;
            set => SetProperty(ref _Anios, value);
        }

        /// <summary>
        /// The setter touches ContinuarCommand, which creates the command on first access if it
        /// does not exist yet.
        /// </summary>
        public string FechaConstruccion
        {
            get => _FechaConstruccion;
            set
            {
                SetProperty(ref _FechaConstruccion, value);
                // Continue depends on a construction year being present, so its enabled state is
                // refreshed on every change.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Unlike FechaConstruccion, this setter does not refresh Continue, because
        /// CanExecuteContinuarCommand never reads the renovation year; it is only checked when
        /// Continue runs.
        /// </summary>
        public string FechaRehabilitacion
        {
            get => _FechaRehabilitacion;
            set
            {
                SetProperty(ref _FechaRehabilitacion, value);
            }
        }

        /// <summary>
        /// Copies the stored DatosSegurosHogar values into the bound properties so that their
        /// setters fire and the Continue and stepper states are recalculated. Empty stored years
        /// leave the year properties unchanged.
        /// </summary>
        void PrecargarDatos()
        {
            if (!string.IsNullOrEmpty(InputParameter.DatosSegurosHogar.AnoConstruccion))
            {
                FechaConstruccion = InputParameter.DatosSegurosHogar.AnoConstruccion;
            }

            if (!string.IsNullOrEmpty(InputParameter.DatosSegurosHogar.AnoRehabilitacion))
            {
                FechaRehabilitacion = InputParameter.DatosSegurosHogar.AnoRehabilitacion;
            }

            // A missing stored area becomes 0 and replaces the field's initial 20. Built area then
            // fails the Continue range, minus is disabled and plus is enabled, so two presses take
            // it from 0 to 20.
            MetrosConstruidos = InputParameter.DatosSegurosHogar.MetrosConstruidos ?? 0;
            MetrosAnexos = InputParameter.DatosSegurosHogar.MetrosConstruidosAnexos ?? 0;
            // Zero or missing bathrooms are raised to 1 so the value starts within the stepper's
            // allowed range.
            NumeroBanos = InputParameter.DatosSegurosHogar.NumeroBanos == null ||
                          InputParameter.DatosSegurosHogar.NumeroBanos == 0
                ? 1
                : (int)InputParameter.DatosSegurosHogar.NumeroBanos;

            // These raise ContinuarCommand.RaiseCanExecuteChanged, so Continue is re-evaluated
            // with the prefilled values.
            CalidadConstruccionSeleccionado = InputParameter.DatosSegurosHogar.CalidadConstruccion;
            // The selected building type is stored under the name MaterialConstruccion, and
            // ExecuteContinuarCommand writes it back there.
            TipoConstruccionSeleccionado = InputParameter.DatosSegurosHogar.MaterialConstruccion;
            TipoViviendaSeleccionado = InputParameter.DatosSegurosHogar.TipoVivienda;
            // Location is not prefilled here, so Continue stays disabled until the user picks one
            // with SeleccionarTiposUbicacionCommand.
            UsoViviendaSeleccionado = InputParameter.DatosSegurosHogar.UsoVivienda;
        }

        /// <summary>
        /// Builds the picker source. On Android a placeholder hint row with key -1 is inserted
        /// first; any -1 entry coming from the server is dropped so the placeholder key is never
        /// duplicated, since Dictionary.Add throws on a duplicate key.
        /// </summary>
        Dictionary<TipoConstruccion, string> GenerarListadoTiposConstruccion(
            List<KeyValuePair<TipoConstruccion, string>> tiposConstruccion)
        {
            // A new dictionary is built on each call, so reassigning the property replaces the
            // whole picker source rather than merging into it.
            Dictionary<TipoConstruccion, string> listado = new Dictionary<TipoConstruccion, string>();

            if (App.IsAndroid())
            {
                // Casting -1 to the enum is allowed even if the enum defines no such member; -1 is
                // the sentinel value that every CanExecute check in this class compares against.
                listado.Add((TipoConstruccion)(-1), GetLocalizedText("SeleccionaListaHint"));
            }

            foreach (KeyValuePair<TipoConstruccion, string> tipoConstruccion in tiposConstruccion)
            {
                if ((int)tipoConstruccion.Key != -1)
                {
                    // A repeated server key other than -1 makes Add throw; the exception
                    // propagates out of Initialize into its catch block and no lists after this
                    // one are built.
                    listado.Add(tipoConstruccion.Key, tipoConstruccion.Value);
                }
            }

            return listado;
        }

        /// <summary>
        /// Same placeholder rule as GenerarListadoTiposConstruccion.
        /// </summary>
        Dictionary<TipoCalidadViviendaDto, string> GenerarListadoCalidadesConstruccion(
            List<KeyValuePair<TipoCalidadViviendaDto, string>> calidadesConstruccion)
        {
            Dictionary<TipoCalidadViviendaDto, string> listado = new Dictionary<TipoCalidadViviendaDto, string>();

            if (App.IsAndroid())
            {
                // The hint text comes from the same localized key used by all five pickers.
                listado.Add((TipoCalidadViviendaDto)(-1), GetLocalizedText("SeleccionaListaHint"));
            }

            foreach (KeyValuePair<TipoCalidadViviendaDto, string> tipoConstruccion in calidadesConstruccion)
            {
                if ((int)tipoConstruccion.Key != -1)
                {
                    // These entries are also the candidates when the valuation quality code is
                    // matched in Initialize.
                    listado.Add(tipoConstruccion.Key, tipoConstruccion.Value);
                }
            }

            return listado;
        }

        /// <summary>
        /// Same placeholder rule as GenerarListadoTiposConstruccion.
        /// </summary>
        Dictionary<TipoViviendaDto, string> GenerarListadoTiposVivienda(
            List<KeyValuePair<TipoViviendaDto, string>> tiposVivienda)
        {
            Dictionary<TipoViviendaDto, string> listado = new Dictionary<TipoViviendaDto, string>();

            if (App.IsAndroid())
            {
                listado.Add((TipoViviendaDto)(-1), GetLocalizedText("SeleccionaListaHint"));
            }

            // The resulting entries are also used in Initialize to match the dwelling type code
            // returned by the valuation lookup.
            foreach (KeyValuePair<TipoViviendaDto, string> tipoConstruccion in tiposVivienda)
            {
                if ((int)tipoConstruccion.Key != -1)
                {
                    listado.Add(tipoConstruccion.Key, tipoConstruccion.Value);
                }
            }

            return listado;
        }

        /// <summary>
        /// Same placeholder rule as GenerarListadoTiposConstruccion.
        /// </summary>
        Dictionary<UsoViviendaDto, string> GenerarListadoUsosVivienda(
            List<KeyValuePair<UsoViviendaDto, string>> usosVivienda)
        {
            Dictionary<UsoViviendaDto, string> listado = new Dictionary<UsoViviendaDto, string>();

            if (App.IsAndroid())
            {
                listado.Add((UsoViviendaDto)(-1), GetLocalizedText("SeleccionaListaHint"));
            }

            // Use is never prefilled from the valuation lookup, so this list only serves the
            // picker and the stored selection.
            foreach (KeyValuePair<UsoViviendaDto, string> usoVivienda in usosVivienda)
            {
                if ((int)usoVivienda.Key != -1)
                {
                    listado.Add(usoVivienda.Key, usoVivienda.Value);
                }
            }

            return listado;
        }

        /// <summary>
        /// Same placeholder rule as GenerarListadoTiposConstruccion.
        /// </summary>
        Dictionary<UbicacionDto, string> GenerarListadoTiposUbicacion(
            List<KeyValuePair<UbicacionDto, string>> tiposUbicacion)
        {
            Dictionary<UbicacionDto, string> listado = new Dictionary<UbicacionDto, string>();

            if (App.IsAndroid())
            {
                listado.Add((UbicacionDto)(-1), GetLocalizedText("SeleccionaListaHint"));
            }

            // This list only feeds the location picker; no stored value is matched against it.
            foreach (KeyValuePair<UbicacionDto, string> ubicacion in tiposUbicacion)
            {
                if ((int)ubicacion.Key != -1)
                {
                    listado.Add(ubicacion.Key, ubicacion.Value);
                }
            }

            return listado;
        }

        public IDictionary<UbicacionDto, string> TiposUbicacion
        {
            get => _TiposUbicacion;
            set => SetProperty(ref _TiposUbicacion, value);
        }

        /// <summary>
        /// Continue reads Value.Key from this selection, so it must hold a real option before
        /// navigation can happen.
        /// </summary>
        public KeyValuePair<UbicacionDto, string>? TiposUbicacionSeleccionado
        {
            get => _TiposUbicacionSeleccionado;
            set
            {
                SetProperty(ref _TiposUbicacionSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Commands are created lazily on first access and then reused. Because the can-execute
        /// delegate receives the tapped option, the picker's placeholder row reports that it cannot
        /// be executed.
        /// </summary>
        public IMvxCommand<KeyValuePair<UbicacionDto, string>> SeleccionarTiposUbicacionCommand =>
            _seleccionarTiposUbicacionCommand ??
            (_seleccionarTiposUbicacionCommand =
                new MvxCommand<KeyValuePair<UbicacionDto, string>>(
                    (opcion) => ExecuteSeleccionarTiposUbicacionCommand(opcion),
                    (opcion) => CanExecuteSeleccionarTiposUbicacionCommand(opcion)));

        private void ExecuteSeleccionarTiposUbicacionCommand(KeyValuePair<UbicacionDto, string> opcion)
        {
            TiposUbicacionSeleccionado = opcion;
        }

        /// <summary>
        /// Without this check, tapping the placeholder row would store a selection that
        /// CanExecuteContinuarCommand still rejects.
        /// </summary>
        private bool CanExecuteSeleccionarTiposUbicacionCommand(KeyValuePair<UbicacionDto, string> opcion)
        {
            // Keeps the Android placeholder row from being chosen as a real value.
            return (int)opcion.Key != -1;
        }

        /// <summary>
        /// Métodos para gestionar los años de construcción.
        /// </summary>
        public IMvxAsyncCommand SeleccionarAnoConstruccionCommand =>
            _seleccionarAnoConstruccionCommand ??
            (_seleccionarAnoConstruccionCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarAnoConstruccionCommand(),
                CanExecuteSeleccionarAnoConstruccionCommand));

        private async Task ExecuteSeleccionarAnoConstruccionCommand()
        {
            await Task.FromResult(true);
        }

        private bool 
            CanExecuteSeleccionarAnoConstruccionCommand() => true;

        /// <summary>
        /// Set only by ExecuteContinuarCommand and bound for display; an empty value is one of the
        /// two conditions that allow navigation.
        /// </summary>
        public string ErrorAnoConstruccion
        {
            get => _errorAnoConstruccion;
            set => SetProperty(ref _errorAnoConstruccion, value);
        }

        /// <summary>
        /// Cleared on every Continue attempt when the renovation year passes, including when it is
        /// left empty.
        /// </summary>
        public string ErrorAnoUltimaRehabilitacion
        {
            get => _errorAnoUltimaRehabilitacion;
            set => SetProperty(ref _errorAnoUltimaRehabilitacion, value);
        }

        /// <summary>
        /// Métodos para gestionar el tipo de construcción.
        /// </summary>
        public IDictionary<TipoConstruccion, string> TiposConstruccion
        {
            get => _tiposConstruccion;
            set => SetProperty(ref _tiposConstruccion, value);
        }

        /// <summary>
        /// Stored back into DatosSegurosHogar.MaterialConstruccion when Continue succeeds.
        /// </summary>
        public KeyValuePair<TipoConstruccion, string>? TipoConstruccionSeleccionado
        {
            get => _tipoConstruccionSeleccionado;
            set
            {
                SetProperty(ref _tipoConstruccionSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same lazy-command and placeholder rule as the location picker.
        /// </summary>
        public IMvxCommand<KeyValuePair<TipoConstruccion, string>> SeleccionarTipoConstruccionCommand =>
            _seleccionarTipoConstruccionCommand ??
            (_seleccionarTipoConstruccionCommand =
                new MvxCommand<KeyValuePair<TipoConstruccion, string>>(
                    (opcion) => ExecuteSeleccionarTipoConstruccionCommand(opcion),
                    (opcion) => CanExecuteSeleccionarTipoConstruccionCommand(opcion)));

        private void ExecuteSeleccionarTipoConstruccionCommand(KeyValuePair<TipoConstruccion, string> opcion)
        {
            TipoConstruccionSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarTipoConstruccionCommand(KeyValuePair<TipoConstruccion, string> opcion)
        {
            return (int)opcion.Key != -1;
        }

        /// <summary>
        /// Besides feeding the picker, this dictionary is searched in Initialize to turn the
        /// valuation quality code into a selection.
        /// </summary>
        public IDictionary<TipoCalidadViviendaDto, string> CalidadesConstruccion
        {
            get => _calidadesConstruccion;
            set => SetProperty(ref _calidadesConstruccion, value);
        }

        public KeyValuePair<TipoCalidadViviendaDto, string>? CalidadConstruccionSeleccionado
        {
            get => _calidadConstruccionSeleccionado;
            set
            {
                SetProperty(ref _calidadConstruccionSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same lazy-command and placeholder rule as the location picker.
        /// </summary>
        public IMvxCommand<KeyValuePair<TipoCalidadViviendaDto, string>> SeleccionarCalidadConstruccionCommand =>
            _seleccionarCalidadConstruccionCommand ??
            (_seleccionarCalidadConstruccionCommand =
                new MvxCommand<KeyValuePair<TipoCalidadViviendaDto, string>>(
                    (opcion) => ExecuteSeleccionarCalidadConstruccionCommand(opcion),
                    (opcion) => CanExecuteSeleccionarCalidadConstruccionCommand(opcion)));

        private void ExecuteSeleccionarCalidadConstruccionCommand(KeyValuePair<TipoCalidadViviendaDto, string> opcion)
        {
            CalidadConstruccionSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarCalidadConstruccionCommand(
            KeyValuePair<TipoCalidadViviendaDto, string> opcion)
        {
            return (int)opcion.Key != -1;
        }

        /// <summary>
        /// Besides feeding the picker, this dictionary is searched in Initialize to turn the
        /// valuation dwelling type code into a selection.
        /// </summary>
        public IDictionary<TipoViviendaDto, string> TiposVivienda
        {
            get => _tiposVivienda;
            set => SetProperty(ref _tiposVivienda, value);
        }

        public KeyValuePair<TipoViviendaDto, string>? TipoViviendaSeleccionado
        {
            get => _tipoViviendaSeleccionado;
            set
            {
                SetProperty(ref _tipoViviendaSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same lazy-command and placeholder rule as the location picker.
        /// </summary>
        public IMvxCommand<KeyValuePair<TipoViviendaDto, string>> SeleccionarTipoViviendaCommand =>
            _seleccionarTipoViviendaCommand ??
            (_seleccionarTipoViviendaCommand =
                new MvxCommand<KeyValuePair<TipoViviendaDto, string>>(
                    (opcion) => ExecuteSeleccionarTipoViviendaCommand(opcion),
                    (opcion) => CanExecuteSeleccionarTipoViviendaCommand(opcion)));

        private void ExecuteSeleccionarTipoViviendaCommand(KeyValuePair<TipoViviendaDto, string> opcion)
        {
            TipoViviendaSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarTipoViviendaCommand(KeyValuePair<TipoViviendaDto, string> opcion)
        {
            return (int)opcion.Key != -1;
        }

        public IDictionary<UsoViviendaDto, string> UsosVivienda
        {
            get => _usosVivienda;
            set => SetProperty(ref _usosVivienda, value);
        }

        /// <summary>
        /// Only the user's command and the value stored by earlier steps can set this, since the
        /// valuation lookup does not provide a use.
        /// </summary>
        public KeyValuePair<UsoViviendaDto, string>? UsoViviendaSeleccionado
        {
            get => _usoViviendaSeleccionado;
            set
            {
                SetProperty(ref _usoViviendaSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same lazy-command and placeholder rule as the location picker.
        /// </summary>
        public IMvxCommand<KeyValuePair<UsoViviendaDto, string>> SeleccionarUsoViviendaCommand =>
            _seleccionarUsoViviendaCommand ??
            (_seleccionarUsoViviendaCommand =
                new MvxCommand<KeyValuePair<UsoViviendaDto, string>>(
                    (opcion) => ExecuteSeleccionarUsoViviendaCommand(opcion),
                    (opcion) => CanExecuteSeleccionarUsoViviendaCommand(opcion)));

        private void ExecuteSeleccionarUsoViviendaCommand(KeyValuePair<UsoViviendaDto, string> opcion)
        {
            UsoViviendaSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarUsoViviendaCommand(KeyValuePair<UsoViviendaDto, string> opcion)
        {
            return (int)opcion.Key != -1;
        }

        /// <summary>
        /// Métodos para incrementar o decrementar los metros constrídos.
        /// </summary>
        public int MetrosConstruidos
        {
            get => _metrosConstruidos;
            set
            {
                // The value is stored before the commands are refreshed, so every can-execute
                // check reads the new area.
                SetProperty(ref _metrosConstruidos, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                // Both stepper buttons are refreshed because their limits depend on the current
                // value.
                RestarMetrosConstruidosCommand.RaiseCanExecuteChanged();
                SumarMetrosConstruidosCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarMetrosConstruidosCommand => _restarMetrosConstruidosCommand ??
                                                             (_restarMetrosConstruidosCommand = new MvxCommand(
                                                                 () => ExecuteRestarMetrosConstruidosCommand(),
                                                                 () => CanExecuteRestarMetrosConstruidosCommand()));

        /// <summary>
        /// Example: 30 goes to 20, after which this button is disabled.
        /// </summary>
        private void ExecuteRestarMetrosConstruidosCommand()
        {
            MetrosConstruidos -= METROS_CONSTRUIDOS_STEP;
        }

        private bool CanExecuteRestarMetrosConstruidosCommand()
        {
            // With a step of 10, the minus button is disabled at 20 or below. Example: 25 goes to
            // 15, which then fails the Continue range check.
            return MetrosConstruidos > 20;
        }

        public IMvxCommand SumarMetrosConstruidosCommand => _sumarMetrosConstruidosCommand ??
                                                            (_sumarMetrosConstruidosCommand = new MvxCommand(
                                                                () => ExecuteSumarMetrosConstruidosCommand(),
                                                                () => CanExecuteSumarMetrosConstruidosCommand()));

        /// <summary>
        /// Goes through the property setter rather than the field so that notifications and command
        /// refreshes fire. Example: 20 goes to 30.
        /// </summary>
        private void ExecuteSumarMetrosConstruidosCommand()
        {
            int suma = _metrosConstruidos + METROS_CONSTRUIDOS_STEP;
            MetrosConstruidos = suma;
        }

        private bool CanExecuteSumarMetrosConstruidosCommand()
        {
            // Plus is allowed below 1000, so 995 can reach 1005, which is outside the Continue
            // range.
            return MetrosConstruidos < 1000;
        }

        /// <summary>
        /// Métodos para gestionar el número de metros de anexos
        /// </summary>
        public int MetrosAnexos
        {
            get => _metrosAnexos;
            set
            {
                SetProperty(ref _metrosAnexos, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                // Annex limits are checked after each change, so the stepper's enabled states
                // always match the current value.
                RestarMentrosAnexosCommand.RaiseCanExecuteChanged();
                SumarMetrosAnexosCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarMentrosAnexosCommand => _restarMetrosAnexosCommand ??
                                                         (_restarMetrosAnexosCommand = new MvxCommand(
                                                             () => ExecuteRestarMentrosAnexosCommand(),
                                                             () => CanExecuteRestarMentrosAnexosCommand()));

        private void ExecuteRestarMentrosAnexosCommand()
        {
            // Example: 1 goes to 0, after which this button is disabled.
            MetrosAnexos -= METROS_ANEXOS_STEP;
        }

        private bool CanExecuteRestarMentrosAnexosCommand()
        {
            // Annex area never goes below 0 through the stepper.
            return MetrosAnexos > 0;
        }

        public IMvxCommand SumarMetrosAnexosCommand => _sumarMetrosAnexosCommand ??
                                                       (_sumarMetrosAnexosCommand = new MvxCommand(
                                                           () => ExecuteSumarMetrosAnexosCommand(),
                                                           () => CanExecuteSumarMetrosAnexosCommand()));

        private void ExecuteSumarMetrosAnexosCommand()
        {
            // Example: 999 goes to 1000, after which plus is disabled. With a step of 1, annexes
            // cannot leave the 0 to 1000 range Continue accepts.
            MetrosAnexos += METROS_ANEXOS_STEP;
        }

        private bool CanExecuteSumarMetrosAnexosCommand()
        {
            return MetrosAnexos < 1000;
        }

        /// <summary>
        /// Métodos para gestionar el número de baños.
        /// </summary>
        public int NumeroBanos
        {
            get => _numeroBanos;
            set
            {
                // Bathrooms share the same refresh pattern as the two area steppers.
                SetProperty(ref _numeroBanos, value);
                ContinuarCommand.RaiseCanExecuteChanged();
                RestarNumeroBanosCommand.RaiseCanExecuteChanged();
                SumarNumeroBanosCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarNumeroBanosCommand => _restarNumeroBanosCommand ??
                                                       (_restarNumeroBanosCommand = new MvxCommand(
                                                           () => ExecuteRestarNumeroBanosCommand(),
                                                           () => CanExecuteRestarNumeroBanosCommand()));

        private void ExecuteRestarNumeroBanosCommand()
        {
            // Example: 2 goes to 1, after which this button is disabled.
            NumeroBanos -= NUMERO_BANOS_STEP;
        }

        private bool CanExecuteRestarNumeroBanosCommand()
        {
            // The bathroom count never goes below 1 through the stepper.
            return NumeroBanos > 1;
        }

        public IMvxCommand SumarNumeroBanosCommand => _sumarNumeroBanosCommand ??
                                                      (_sumarNumeroBanosCommand = new MvxCommand(
                                                          () => ExecuteSumarNumeroBanosCommand(),
                                                          () => CanExecuteSumarNumeroBanosCommand()));

        private void ExecuteSumarNumeroBanosCommand()
        {
            // Example: 999 goes to 1000, after which plus is disabled; Continue itself sets no
            // upper limit on bathrooms.
            NumeroBanos += NUMERO_BANOS_STEP;
        }

        private bool CanExecuteSumarNumeroBanosCommand()
        {
            return NumeroBanos < 1000;
        }


        /// <summary>
        /// The command is created on first access, which can come from any setter calling
        /// RaiseCanExecuteChanged before the view binds to it.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
                async () => await ExecuteContinuarCommand(),
                CanExecuteContinuarCommand));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // int.Parse throws on a non-numeric year; the catch below then routes it to the
                // error handler instead of showing the inline year error.
                // CanExecuteContinuarCommand only guarantees FechaConstruccion is non-empty, not
                // numeric.
                bool anoConstruccionOk = int.Parse(FechaConstruccion) <= DateTime.Today.Year;
                // Recalculated on every attempt, so an error from a previous press disappears once
                // the year is corrected.
                ErrorAnoConstruccion = !anoConstruccionOk ? GetLocalizedText("ErrorAnoConstruccion") : string.Empty;

                // Starts as valid so that an empty renovation year, or one skipped because the
                // construction year failed, produces no renovation error.
                bool anoUltimaRehabilitacion = true;

                // The rehabilitation year is only checked once the construction year passed, so a
                // bad construction year never produces a second, derived error. An empty
                // rehabilitation year is accepted as valid.
                if (!string.IsNullOrEmpty(FechaRehabilitacion) & anoConstruccionOk)
                {
                    // This second parse cannot fail, because the same string was already parsed
                    // successfully above.
                    int anoConstruccion = int.Parse(FechaConstruccion);
                    // Renovation must fall between the construction year and the current year
                    // inclusive. Example: built 1990, today 2025, so 1990 and 2025 pass while 1989
                    // and 2026 fail.
                    anoUltimaRehabilitacion = anoConstruccionOk &&
                                              int.Parse(FechaRehabilitacion) >= anoConstruccion &&
                                              int.Parse(FechaRehabilitacion) <= DateTime.Today.Year;
                }

                // Because the check above is skipped when the construction year fails, only the
                // construction error is shown in that case.
                ErrorAnoUltimaRehabilitacion = !anoUltimaRehabilitacion
                    ? GetLocalizedText("ErrorAnoUltimaRehabilitacion")
                    : string.Empty;

                // Navigation happens only when both inline errors are empty; otherwise the screen
                // stays with the messages shown.
                if (string.IsNullOrEmpty(ErrorAnoConstruccion) && string.IsNullOrEmpty(ErrorAnoUltimaRehabilitacion))
                {
                    // An empty rehabilitation year leaves any prefilled AnoRehabilitacion
                    // untouched rather than clearing it.
                    if (!string.IsNullOrEmpty(FechaRehabilitacion))
                    {
                        InputParameter.DatosSegurosHogar.AnoRehabilitacion = FechaRehabilitacion;
                    }
         
                    // .Value is not guarded here; it relies on CanExecuteContinuarCommand having
                    // required a non-null location before the command could run.
                    InputParameter.DatosSegurosHogar.DatosUbicacionSeleccionado = TiposUbicacionSeleccionado.Value.Key;
                    // Every bound value is written back, overwriting anything the valuation lookup
                    // or earlier steps had stored.
                    InputParameter.DatosSegurosHogar.AnoConstruccion = FechaConstruccion;
                    InputParameter.DatosSegurosHogar.MetrosConstruidos = MetrosConstruidos;
                    InputParameter.DatosSegurosHogar.MetrosConstruidosAnexos = MetrosAnexos;
                    InputParameter.DatosSegurosHogar.NumeroBanos = NumeroBanos;
                    // Selections are stored as nullable pairs, so the next step receives both the
                    // key and its display text.
                    InputParameter.DatosSegurosHogar.CalidadConstruccion = CalidadConstruccionSeleccionado;
                    InputParameter.DatosSegurosHogar.MaterialConstruccion = TipoConstruccionSeleccionado;
                    InputParameter.DatosSegurosHogar.TipoVivienda = TipoViviendaSeleccionado;
                    InputParameter.DatosSegurosHogar.UsoVivienda = UsoViviendaSeleccionado;

                    // The same DatosSegurosHogar object is passed on, so the next step sees every
                    // value written above.
                    SimulacionHogarMedidasSeguridadViewModelArgs args = new()
                    {
                        DatosSegurosHogar = InputParameter?.DatosSegurosHogar,
                        Flat = InputParameter?.Flat
                    };
                    // Navigation runs only after all values have been written, so the target
                    // screen reads the final data.
                    await _navigationService.Navigate<SimulacionHogarMedidasSeguridadViewModel,
                        SimulacionHogarMedidasSeguridadViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                // Unlike the handler in Initialize, this one passes navigateBack false.
                await HandleTalvotixError(
                    ex: ex,
                    navigateBack: false,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1,
                    url: "https://www.talvotix.example/forms/informacion");
            }
        }

        /// <summary>
        /// Continue needs a non-empty construction year, areas within range, at least one bathroom,
        /// and all five pickers holding a real option; any single failure returns false.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            // These bounds mirror the stepper limits: built area 20 to 1000, annexes 0 to 1000, at
            // least one bathroom. A prefilled value outside them blocks Continue until the user
            // adjusts it.
            bool metrosConstruidosOk = MetrosConstruidos >= 20 && MetrosConstruidos <= 1000;
            bool metrosAnexosOk = MetrosAnexos >= 0 && MetrosAnexos <= 1000;

            // The construction year is only tested for being non-empty here; whether it is numeric
            // and not in the future is checked when the command runs.
            if (!string.IsNullOrEmpty(FechaConstruccion) && metrosConstruidosOk && metrosAnexosOk && NumeroBanos >= 1)
            {
                // Key -1 is the Android placeholder row; a selection of it counts as no selection.
                if (TiposUbicacionSeleccionado != null && (int)TiposUbicacionSeleccionado.Value.Key != -1)
                {
                    // The nested checks run in a fixed order, but any one failing leads to the
                    // same false result.
                    if (TipoConstruccionSeleccionado != null && (int)TipoConstruccionSeleccionado.Value.Key != -1)
                    {
                        if (CalidadConstruccionSeleccionado != null &&
                            (int)CalidadConstruccionSeleccionado.Value.Key != -1)
                        {
                            if (TipoViviendaSeleccionado != null && (int)TipoViviendaSeleccionado.Value.Key != -1)
                            {
                                if (UsoViviendaSeleccionado != null && (int)UsoViviendaSeleccionado.Value.Key != -1)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This screen sends its analytics through TrackState in SimulacionHogarDatosViviendaFlat;
        /// this override returns no data layer.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Called once, at the end of a successful Initialize.
        /// </summary>
        private void SimulacionHogarDatosViviendaFlat()
        {
            DataLayerBuilder platformDataLayerBuilder = new DataLayerBuilder();

            // Reports this screen as step 2 of the home insurance simulation, carrying the product
            // and transaction data handed in from the previous step.
            TrackState(platformDataLayerBuilder
                       .WithSubsections("seguros", "seguro de hogar", "2 datos vivienda", "", "", "")
                       .WithProductType("seguros")
                       .WithProcessStep("2")
                       .WithProcessType("simulacion")
                       .WithProcessStatus("en curso")
                       .WithProcessName("simulacion seguro de hogar")
                       .WithProductName(InputParameter?.Flat?.ProductName)
                       .WithTransactionID(InputParameter?.Flat?.TransactionId)
                       .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                       .WithEvent(paso: 2, transactionId: InputParameter?.Flat?.TransactionId)
                       .Build());
        }
    }
}
