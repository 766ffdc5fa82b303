/*
 * Drives the optional-cover step of a home insurance simulation wizard. Initialize fetches master
 * data and the optional covers for the dwelling use chosen earlier. It turns the covers into
 * sortable cards, except codes 11 and 17, which get their own controls: a vehicle count stepper,
 * and dangerous-dog liability with an insured capital and one or two dogs. Property setters raise
 * CanExecuteChanged on the commands that depend on them, so button states follow the inputs.
 * ContinuarCommand writes every choice into InputParameter.DatosSegurosHogar and passes it on to
 * the payment form step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Core;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter, typed by the args class, brings DatosSegurosHogar and Flat from earlier
    /// steps; this step reads UsoVivienda from it and fills in the cover fields before navigating
    /// on.
    /// </summary>
    public class SimulacionHogarCoberturasOpcionalesViewModel: BaseReturnableWizardViewModel<SimulacionHogarCoberturasOpcionalesViewModelArgs>
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// Regular cover cards sorted by Orden; null until Initialize assigns them, and left null
        /// if Initialize fails before that point.
        /// </summary>
        private List<CoberturasHogar> _coberturas;

        private IMvxAsyncCommand<CoberturasHogar> _seleccionarCoberturaOpcionalCommand;

        /// <summary>
        /// Toggle for the code 11 cover; the Restar and Sumar commands stay disabled while it is
        /// false.
        /// </summary>
        private bool _vehiculosEmbarcacionesGarajeSeleccionado = false;

        /// <summary>
        /// Lower bound of the vehicle count: the setter clamps to it and Restar is disabled when
        /// the count is at it.
        /// </summary>
        public const int VEHICULOS_EMBARCACIONES_GARAJE_MINIMO = 1;

        /// <summary>
        /// Upper bound of the vehicle count: the setter clamps to it and Sumar is disabled when the
        /// count is at it.
        /// </summary>
        public const int VEHICULOS_EMBARCACIONES_GARAJE_MAXIMO = 3;

        public const int VEHICULOS_EMBARCACIONES_GARAJE_STEP = 1;

        /// <summary>
        /// Starts at the minimum so the count is valid before the user touches it; it keeps its
        /// value when the toggle goes off, but ExecuteContinuarCommand then writes 0 instead.
        /// </summary>
        private int _numeroVehiculosEmbarcacionesGaraje = VEHICULOS_EMBARCACIONES_GARAJE_MINIMO;
        private IMvxCommand _seleccionarVehiculosEmbarcacionesGarajeCommand;
        private IMvxCommand _restarVehiculosEmbarcacionesGarajeCommand;
        private IMvxCommand _sumarVehiculosEmbarcacionesGarajeCommand;
        /// <summary>
        /// When true, ContinuarCommand needs a capital and the first dog's data before it is
        /// enabled.
        /// </summary>
        private bool _responsabilidadCivilPerrosPeligrososSeleccionado;
        private IMvxCommand _seleccionarResponsabilidadCivilPerrosPeligrososCommand;

        /// <summary>
        /// Capital options keyed by the enum; on Android it also holds an Indefinido entry used as
        /// a hint.
        /// </summary>
        private IDictionary<ResponsabilidadCivilPerros, string> _capitalAseguradoPerrosPeligrosos;

        /// <summary>
        /// Null until the user picks a capital; CanExecuteContinuarCommand checks HasValue before
        /// reading Key.
        /// </summary>
        private KeyValuePair<ResponsabilidadCivilPerros, string>? _capitalAseguradoPerrosPeligrososSeleccionado;

        private IMvxCommand<KeyValuePair<ResponsabilidadCivilPerros, string>> _seleccionarCapitalAseguradoPerrosPeligrososCommand;

        /// <summary>
        /// Dog fields start empty rather than null, so the IsNullOrEmpty checks start false and the
        /// setters get a defined value.
        /// </summary>
        private string _numeroChipPrimerPerro = string.Empty;

        private string _descripcionPrimerPerro = string.Empty;

        private IMvxAsyncCommand _agregarPerroCommand;

        private string _numeroChipSegundoPerro = string.Empty;

        private string _descripcionSegundoPerro = string.Empty;

        private IMvxAsyncCommand _eliminarPerroCommand;

        /// <summary>
        /// When true, the second dog's chip and description become required in
        /// CanExecuteContinuarCommand.
        /// </summary>
        private bool _SegundoPerroVisible;

        private IMvxAsyncCommand _continuarCommand;

        private string _AmpliacionMaterial;

        private int _AmpliacionMaterialCodigo;

        private bool _AmpliacionMaterialVisible;

        private string _AccidentesCorporales;

        private int _AccidentesCorporalesCodigo;

        private bool _AccidentesCorporalesVisible;

        /// <summary>
        /// Filled from the code 11 entry by GenerarListadoCoberturas; the Codigo is what
        /// ExecuteContinuarCommand appends to the cover list when vehicles are selected.
        /// </summary>
        private string _VehiculosYEmbarcaciones;

        private int _VehiculosYEmbarcacionesCodigo;

        private bool _VehiculosYEmbarcacionesVisible;

        /// <summary>
        /// Filled from the code 17 entry by GenerarListadoCoberturas; the Codigo is what
        /// ExecuteContinuarCommand appends when dog liability is selected.
        /// </summary>
        private string _ResponsabilidadCivilPerrosPeligrosos;

        private int _ResponsabilidadCivilPerrosPeligrososCodigo;

        private bool _ResponsabilidadCivilPerrosPeligrososVisible;

        #endregion PRIVATE FIELDS

        #region HEADERS CHAIN IMPLEMENTATION
        protected override bool IsNonReturnableCheckpoint { get => false; }
        public override bool UsarAspaParaCancelar { get => true; }
        #endregion HEADERS CHAIN IMPLEMENTATION

        #region CONTRUCTORS

        public SimulacionHogarCoberturasOpcionalesViewModel()
        {
        }
        #endregion CONTRUCTORS

        #region PUBLIC METHODS

        /// <summary>
        /// Awaits the base first, then loads the two responses one after the other. Any exception
        /// goes to HandleTalvotixError with its default arguments, and IsBusy is reset in finally
        /// even on failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                ISegurosHogarManager _segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.GetDatosMaestrosHogarResponse getDatosMaestrosHogarResponse = await _segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();

                // Reading Value throws when UsoVivienda was not set, and that exception lands in
                // the catch below.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.GetCoberturasOpcionalesHogarResponse getCoberturasOpcionalesHogarResponse = await _segurosHogarManager.ObtenerCoberturasOpcionalesSeguroHogar(InputParameter.DatosSegurosHogar.UsoVivienda.Value.Key);

                Coberturas = GenerarListadoCoberturas(getCoberturasOpcionalesHogarResponse?.Coberturas);

                // Without master data the capital options stay null, so with dog liability toggled
                // on no capital can be chosen and Continuar stays disabled.
                if (getDatosMaestrosHogarResponse?.ResponsabilidadesCivilesPerros != null)
                {
                    CapitalAseguradoPerrosPeligrosos = GenerarListadoCapitalAseguradoPerrosPeligrosos(getDatosMaestrosHogarResponse.ResponsabilidadesCivilesPerros);
                }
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

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Every card gets the same SeleccionarCoberturaOpcionalCommand instance, so toggles on any
        /// card come back to this view model. Example: active 8 (Orden 2), active 11, inactive 3
        /// and active 10 (Orden 1) give cards [10, 8]; 11 sets the vehicle label and makes it
        /// visible, and 3 is dropped.
        /// </summary>
        private List<CoberturasHogar> GenerarListadoCoberturas(IEnumerable<InformacionCoberturasOpcionalesDto> coberturas)
        {
            var list = new List<CoberturasHogar>();

            // Codes 11 and 17 are never added as regular cards. They get their own controls, and
            // Codigo 11 or 17 only updates their label, code and visibility. If the response or
            // its list is null, the foreach throws, and the error goes to HandleTalvotixError in
            // Initialize.
            foreach (var cobertura in coberturas)
            {
                if (cobertura.Activo && cobertura.Codigo != 11 && cobertura.Codigo != 17)
                {
                    CoberturasHogar coberturasHogar = new CoberturasHogar()
                    {
                        Codigo = cobertura.Codigo,
                        Descripcion = cobertura.Descripcion,
                        Orden = cobertura.Orden,
                        SeleccionarCoberturaOpcionalCommand = SeleccionarCoberturaOpcionalCommand
                    };
                    list.Add(coberturasHogar);
                }

                if (cobertura.Codigo == 11)
                {
                    VehiculosYEmbarcaciones = cobertura.Descripcion;
                    VehiculosYEmbarcacionesCodigo = cobertura.Codigo;
                    VehiculosYEmbarcacionesVisible = cobertura.Activo;
                }

                if (cobertura.Codigo == 17)
                {
                    ResponsabilidadCivilPerrosPeligrosos = cobertura.Descripcion;
                    ResponsabilidadCivilPerrosPeligrososCodigo = cobertura.Codigo;
                    ResponsabilidadCivilPerrosPeligrososVisible = cobertura.Activo;
                }
            }


            // list is never null here, so the null-conditional operators have no effect; OrderBy
            // is stable, so cards with equal Orden keep the order of the response.
            return list?.OrderBy(c => c.Orden)?.ToList();

        }

        /// <summary>
        /// A key that repeats in the response makes Add throw, and Initialize reports the error
        /// through its catch.
        /// </summary>
        private Dictionary<ResponsabilidadCivilPerros, string> GenerarListadoCapitalAseguradoPerrosPeligrosos(List<KeyValuePair<ResponsabilidadCivilPerros, string>> responsabilidadesCivilesPerros)
        {
            Dictionary<ResponsabilidadCivilPerros, string> dictionary = new Dictionary<ResponsabilidadCivilPerros, string>();


            // On Android the hint text goes in as an Indefinido entry before the server entries.
            // CanExecuteSeleccionarCapitalAseguradoPerrosPeligrososCommand rejects that key, so
            // the hint can't be chosen through the command.
            if (App.IsAndroid())
            {
                dictionary.Add(ResponsabilidadCivilPerros.Indefinido, GetLocalizedText("CapitalAseguradoHint"));
            }

            foreach (var item in responsabilidadesCivilesPerros)
            {
                // Skipping server Indefinido entries keeps the Android hint key from being added
                // twice, which would make Add throw.
                if (item.Key != ResponsabilidadCivilPerros.Indefinido)
                {
                    dictionary.Add(item.Key, item.Value);
                }
            }
            return dictionary;
        }

        #endregion PRIVATE METHODS

        #region COMMANDS IMPLEMENTATION

        public List<CoberturasHogar> Coberturas
        {
            get => _coberturas;
            set => SetProperty(ref _coberturas, value);
        }

        /// <summary>
        /// Created once on first access and cached in the field; it can always execute, since the
        /// toggle has no precondition.
        /// </summary>
        public IMvxAsyncCommand<CoberturasHogar> SeleccionarCoberturaOpcionalCommand =>  _seleccionarCoberturaOpcionalCommand = _seleccionarCoberturaOpcionalCommand ?? new MvxAsyncCommand<CoberturasHogar>(async (CoberturasHogar cobertura) => await ExecuteSeleccionarCoberturaOpcionalCommand(cobertura), (CoberturasHogar cobertura) => CanExecuteSeleccionarCoberturaOpcionalCommand());

        private async Task ExecuteSeleccionarCoberturaOpcionalCommand(CoberturasHogar cobertura)
        {
            try
            {
                // Flips the card's own flag. ExecuteContinuarCommand later reads Seleccionada from
                // each card; a null card throws here and is reported without navigating back.
                cobertura.Seleccionada = !cobertura.Seleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarCoberturaOpcionalCommand() => true;

        /// <summary>
        /// The stepper commands depend on this toggle, so their enabled state is raised again on
        /// every set.
        /// </summary>
        public bool VehiculosEmbarcacionesGarajeSeleccionado
        {
            get => _vehiculosEmbarcacionesGarajeSeleccionado;
            set
            {
                SetProperty(ref _vehiculosEmbarcacionesGarajeSeleccionado, value);
                RestarVehiculosEmbarcacionesGarajeCommand.RaiseCanExecuteChanged();
                SumarVehiculosEmbarcacionesGarajeCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Clamps into the 1..3 range, for example 4 becomes 3 and 0 becomes 1. The extra
        /// RaisePropertyChanged matters when the field already holds the bound: SetProperty raises
        /// nothing for an unchanged value, so without it the view would keep showing the rejected
        /// input.
        /// </summary>
        public int NumeroVehiculosEmbarcacionesGaraje
        {
            get => _numeroVehiculosEmbarcacionesGaraje;
            set
            {
                if (value < VEHICULOS_EMBARCACIONES_GARAJE_MINIMO)
                {
                    SetProperty(ref _numeroVehiculosEmbarcacionesGaraje, VEHICULOS_EMBARCACIONES_GARAJE_MINIMO);
                    RaisePropertyChanged(nameof(NumeroVehiculosEmbarcacionesGaraje));
                }
                else if (value > VEHICULOS_EMBARCACIONES_GARAJE_MAXIMO)
                {
                    SetProperty(ref _numeroVehiculosEmbarcacionesGaraje, VEHICULOS_EMBARCACIONES_GARAJE_MAXIMO);
                    RaisePropertyChanged(nameof(NumeroVehiculosEmbarcacionesGaraje));
                }
                else
                {
                    SetProperty(ref _numeroVehiculosEmbarcacionesGaraje, value);
                }

                // Raised after every set, clamped or not, so the stepper buttons follow the new
                // count; for example, at 3 Sumar turns disabled.
                RestarVehiculosEmbarcacionesGarajeCommand.RaiseCanExecuteChanged();
                SumarVehiculosEmbarcacionesGarajeCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// The localized text is a format string that takes the bound, so the shown limits follow
        /// the constants.
        /// </summary>
        public string MinimoVehiculosEmbarcaciones => string.Format(GetLocalizedText("VehiculosEmbarcacionesGarajeMinimo"), VEHICULOS_EMBARCACIONES_GARAJE_MINIMO);

        public string MaximoVehiculosEmbarcaciones => string.Format(GetLocalizedText("VehiculosEmbarcacionesGarajeMaximo"), VEHICULOS_EMBARCACIONES_GARAJE_MAXIMO);

        public IMvxCommand SeleccionarVehiculosEmbarcacionesGarajeCommand => _seleccionarVehiculosEmbarcacionesGarajeCommand = _seleccionarVehiculosEmbarcacionesGarajeCommand ?? new MvxCommand(ExecuteSeleccionarVehiculosEmbarcacionesGarajeCommand);

        private void ExecuteSeleccionarVehiculosEmbarcacionesGarajeCommand()
        {
            VehiculosEmbarcacionesGarajeSeleccionado = !VehiculosEmbarcacionesGarajeSeleccionado;
        }

        public IMvxCommand RestarVehiculosEmbarcacionesGarajeCommand => _restarVehiculosEmbarcacionesGarajeCommand = _restarVehiculosEmbarcacionesGarajeCommand ?? new MvxCommand(ExecuteRestarVehiculosEmbarcacionesGarajeCommand, CanExecuteRestarVehiculosEmbarcacionesGarajeCommand);

        /// <summary>
        /// Goes through the property so clamping and the CanExecuteChanged calls apply.
        /// </summary>
        private void ExecuteRestarVehiculosEmbarcacionesGarajeCommand()
        {
            NumeroVehiculosEmbarcacionesGaraje--;
        }

        private bool CanExecuteRestarVehiculosEmbarcacionesGarajeCommand()
        {
            // Example: with the toggle on and a count of 1, this returns false, so the count can't
            // go below the minimum.
            return VehiculosEmbarcacionesGarajeSeleccionado && NumeroVehiculosEmbarcacionesGaraje > VEHICULOS_EMBARCACIONES_GARAJE_MINIMO;
        }

        public IMvxCommand SumarVehiculosEmbarcacionesGarajeCommand => _sumarVehiculosEmbarcacionesGarajeCommand = _sumarVehiculosEmbarcacionesGarajeCommand ?? new MvxCommand(ExecuteSumarVehiculosEmbarcacionesGarajeCommand, CanExecuteSumarVehiculosEmbarcacionesGarajeCommand);

        /// <summary>
        /// Goes through the property, so a count above 3 can never be stored even if the command
        /// runs.
        /// </summary>
        private void ExecuteSumarVehiculosEmbarcacionesGarajeCommand()
        {
            NumeroVehiculosEmbarcacionesGaraje++;
        }

        private bool CanExecuteSumarVehiculosEmbarcacionesGarajeCommand()
        {
            return VehiculosEmbarcacionesGarajeSeleccionado && NumeroVehiculosEmbarcacionesGaraje < VEHICULOS_EMBARCACIONES_GARAJE_MAXIMO;
        }

        /// <summary>
        /// Continuar validity depends on this flag, so its state is raised again on each change.
        /// </summary>
        public bool ResponsabilidadCivilPerrosPeligrososSeleccionado
        {
            get => _responsabilidadCivilPerrosPeligrososSeleccionado;
            set
            {
                SetProperty(ref _responsabilidadCivilPerrosPeligrososSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarResponsabilidadCivilPerrosPeligrososCommand => _seleccionarResponsabilidadCivilPerrosPeligrososCommand = _seleccionarResponsabilidadCivilPerrosPeligrososCommand ?? new MvxCommand(ExecuteSeleccionarResponsabilidadCivilPerrosPeligrososCommand);

        private void ExecuteSeleccionarResponsabilidadCivilPerrosPeligrososCommand()
        {
            ResponsabilidadCivilPerrosPeligrososSeleccionado= !ResponsabilidadCivilPerrosPeligrososSeleccionado;
        }

        public IDictionary<ResponsabilidadCivilPerros, string> CapitalAseguradoPerrosPeligrosos
        {
            get => _capitalAseguradoPerrosPeligrosos;
            set => SetProperty(ref _capitalAseguradoPerrosPeligrosos, value);
        }

        /// <summary>
        /// The selected capital feeds CanExecuteContinuarCommand, which is re-evaluated on each
        /// change.
        /// </summary>
        public KeyValuePair<ResponsabilidadCivilPerros, string>? CapitalAseguradoPerrosPeligrososSeleccionado
        {
            get => _capitalAseguradoPerrosPeligrososSeleccionado;
            set
            {
                SetProperty(ref _capitalAseguradoPerrosPeligrososSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<ResponsabilidadCivilPerros, string>> SeleccionarCapitalAseguradoPerrosPeligrososCommand => _seleccionarCapitalAseguradoPerrosPeligrososCommand = _seleccionarCapitalAseguradoPerrosPeligrososCommand ?? new MvxCommand<KeyValuePair<ResponsabilidadCivilPerros, string>>((KeyValuePair<ResponsabilidadCivilPerros, string> opcion) => ExecuteSeleccionarCapitalAseguradoPerrosPeligrososCommand(opcion), (KeyValuePair<ResponsabilidadCivilPerros, string> opcion) => CanExecuteSeleccionarCapitalAseguradoPerrosPeligrososCommand(opcion));

        private void ExecuteSeleccionarCapitalAseguradoPerrosPeligrososCommand(KeyValuePair<ResponsabilidadCivilPerros, string> opcion)
        {
            CapitalAseguradoPerrosPeligrososSeleccionado = opcion;
        }

        /// <summary>
        /// Keeps the Indefinido hint entry from being stored as the chosen capital.
        /// </summary>
        private bool CanExecuteSeleccionarCapitalAseguradoPerrosPeligrososCommand(KeyValuePair<ResponsabilidadCivilPerros, string> opcion)
        {
            return opcion.Key != ResponsabilidadCivilPerros.Indefinido;
        }

        /// <summary>
        /// Enabled only once the first dog has both a chip number and a description; those two
        /// setters raise its CanExecuteChanged.
        /// </summary>
        public IMvxAsyncCommand AgregarPerroCommand => _agregarPerroCommand = _agregarPerroCommand ?? new MvxAsyncCommand(async () => await ExecuteAgregarPerroCommand(), () => CanExecuteAgregarPerroCommand());

        private async Task ExecuteAgregarPerroCommand()
        {
            try
            {
                // Showing the second dog makes its fields required. The SegundoPerroVisible setter
                // raises no command change itself, so Continuar is raised here.
                SegundoPerroVisible= true;
                ContinuarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteAgregarPerroCommand()
        {
            return !string.IsNullOrEmpty(NumeroChipPrimerPerro) &&  !string.IsNullOrEmpty(DescripcionPrimerPerro);
        }

        public IMvxAsyncCommand EliminarPerroCommand => _eliminarPerroCommand = _eliminarPerroCommand ?? new MvxAsyncCommand(async () => await ExecuteEliminarPerroCommand(), () => CanExecuteEliminarPerroCommand());

        /// <summary>
        /// Hides the second dog first, then clears its fields. Those setters raise Continuar's
        /// CanExecuteChanged, so the button is re-evaluated after the section is hidden.
        /// </summary>
        private async Task ExecuteEliminarPerroCommand()
        {
            try
            {
                SegundoPerroVisible = false;
                // The chained assignment sets the description first, then the chip number, to the
                // same empty string.
                NumeroChipSegundoPerro = DescripcionSegundoPerro = string.Empty;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteEliminarPerroCommand()
        {
            return true;
        }
        /// <summary>
        /// The first dog's fields gate both AgregarPerro and Continuar, so both are raised.
        /// </summary>
        public string NumeroChipPrimerPerro
        {
            get => _numeroChipPrimerPerro;
            set
            {
                SetProperty(ref _numeroChipPrimerPerro, value);
                AgregarPerroCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string DescripcionPrimerPerro
        {
            get => _descripcionPrimerPerro;
            set
            {
                SetProperty(ref _descripcionPrimerPerro, value);
                AgregarPerroCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NumeroChipSegundoPerro
        {
            get => _numeroChipSegundoPerro;
            set
            {
                SetProperty(ref _numeroChipSegundoPerro, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string DescripcionSegundoPerro
        {
            get => _descripcionSegundoPerro;
            set
            {
                SetProperty(ref _descripcionSegundoPerro, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Raises only the property change; callers must raise Continuar themselves, as
        /// ExecuteAgregarPerroCommand does.
        /// </summary>
        public bool SegundoPerroVisible
        {
            get => _SegundoPerroVisible;
            set => SetProperty(ref _SegundoPerroVisible, value);
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

        /// <summary>
        /// Rebuilds the code list from the selected cards only when there are cards; otherwise the
        /// list from earlier is left as is.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                if (Coberturas != null && Coberturas.Any())
                {
                    InputParameter.DatosSegurosHogar.Coberturas = new List<string>();
                    foreach (var cobertura in Coberturas)
                    {
                        if (cobertura.Seleccionada)
                        {
                            InputParameter.DatosSegurosHogar.Coberturas.Add(cobertura.Codigo.ToString());
                        }
                    }
                }

                // Cards 8 and 10 also set boolean flags. Example: selected cards 8 and 5 give
                // Coberturas ["8","5"], with the material flag true and the accidents flag false.
                string ampliacionMaterial = InputParameter?.DatosSegurosHogar?.Coberturas?.Where(c => c == "8")?.FirstOrDefault();

                InputParameter.DatosSegurosHogar.GarantiasAmpliacionTodoDanoMaterial = ampliacionMaterial != null;

                string accidenteCorporales = InputParameter?.DatosSegurosHogar?.Coberturas?.Where(c => c == "10")?.FirstOrDefault();

                InputParameter.DatosSegurosHogar.GarantiasAccidentesCorporales = accidenteCorporales !=null;

                InputParameter.DatosSegurosHogar.GarantiasVehiculosEmbarcacionesGaraje = VehiculosEmbarcacionesGarajeSeleccionado;
                InputParameter.DatosSegurosHogar.GarantiasRespCivilPerrosPeligrosos = ResponsabilidadCivilPerrosPeligrososSeleccionado;

                // Appends the code 11 value after the card codes. Example: toggle on with 2
                // vehicles turns ["8","5"] into ["8","5","11"] with a count of 2; with the toggle
                // off the count is 0 and nothing is appended.
                if (VehiculosEmbarcacionesGarajeSeleccionado)
                {
                    InputParameter.DatosSegurosHogar.Coberturas.Add(VehiculosYEmbarcacionesCodigo.ToString());
                    InputParameter.DatosSegurosHogar.GarantiasVehiculosEmbarcacionesGarajeNumero = NumeroVehiculosEmbarcacionesGaraje;
                }
                else
                {
                    InputParameter.DatosSegurosHogar.GarantiasVehiculosEmbarcacionesGarajeNumero = 0;
                }

                // The second dog's values are copied as they stand, which is empty unless the user
                // filled them.
                if (ResponsabilidadCivilPerrosPeligrososSeleccionado)
                {
                    InputParameter.DatosSegurosHogar.Coberturas.Add(ResponsabilidadCivilPerrosPeligrososCodigo.ToString());
                    InputParameter.DatosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado = CapitalAseguradoPerrosPeligrososSeleccionado;
                    InputParameter.DatosSegurosHogar.GarantiasPrimerPerroNumeroChip = NumeroChipPrimerPerro;
                    InputParameter.DatosSegurosHogar.GarantiasPrimerPerroDescripcion = DescripcionPrimerPerro;
                    InputParameter.DatosSegurosHogar.GarantiasSegundoPerroNumeroChip = NumeroChipSegundoPerro;
                    InputParameter.DatosSegurosHogar.GarantiasSegundoPerroDescripcion = DescripcionSegundoPerro;
                }
                else
                {
                    // Resets every dog field when the cover is off, so values from an earlier pass
                    // through this step don't carry forward.
                    InputParameter.DatosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado = null;
                    InputParameter.DatosSegurosHogar.GarantiasPrimerPerroNumeroChip = string.Empty;
                    InputParameter.DatosSegurosHogar.GarantiasPrimerPerroDescripcion = string.Empty;
                    InputParameter.DatosSegurosHogar.GarantiasSegundoPerroNumeroChip = string.Empty;
                    InputParameter.DatosSegurosHogar.GarantiasSegundoPerroDescripcion = string.Empty;
                }


                // The next step gets Flat and the updated DatosSegurosHogar.
                SimulacionHogarFormaPagoViewModelArgs args = new SimulacionHogarFormaPagoViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSegurosHogar = InputParameter?.DatosSegurosHogar
                };

                await _navigationService.Navigate<SimulacionHogarFormaPagoViewModel, SimulacionHogarFormaPagoViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true with dog liability off. With it on, it needs a chosen capital other than
        /// Indefinido and both first-dog fields, plus both second-dog fields when that section is
        /// visible. Example: capital chosen, first dog filled, second dog visible with only a chip
        /// gives false.
        /// </summary>
        private bool CanExecuteContinuarCommand() => ResponsabilidadCivilPerrosPeligrososSeleccionado ? CapitalAseguradoPerrosPeligrososSeleccionado.HasValue && ((CapitalAseguradoPerrosPeligrososSeleccionado.Value.Key != ResponsabilidadCivilPerros.Indefinido && !string.IsNullOrEmpty(NumeroChipPrimerPerro) && !string.IsNullOrEmpty(DescripcionPrimerPerro) && (!SegundoPerroVisible || ( !string.IsNullOrEmpty(NumeroChipSegundoPerro) && !string.IsNullOrEmpty(DescripcionSegundoPerro)))))  : true;

        public string AmpliacionMaterial
        {
            get => _AmpliacionMaterial;
            set => SetProperty(ref _AmpliacionMaterial, value);
        }

        public int AmpliacionMaterialCodigo
        {
            get => _AmpliacionMaterialCodigo;
            set => SetProperty(ref _AmpliacionMaterialCodigo, value);
        }

        public bool AmpliacionMaterialVisible
        {
            get => _AmpliacionMaterialVisible;
            set => SetProperty(ref _AmpliacionMaterialVisible, value);
        }

        public string AccidentesCorporales
        {
            get => _AccidentesCorporales;
            set => SetProperty(ref _AccidentesCorporales, value);
        }

        public int AccidentesCorporalesCodigo
        {
            get => _AccidentesCorporalesCodigo;
            set => SetProperty(ref _AccidentesCorporalesCodigo, value);
        }

        public bool AccidentesCorporalesVisible
        {
            get => _AccidentesCorporalesVisible;
            set => SetProperty(ref _AccidentesCorporalesVisible, value);
        }

        public string VehiculosYEmbarcaciones
        {
            get => _VehiculosYEmbarcaciones;
            set => SetProperty(ref _VehiculosYEmbarcaciones, value);
        }

        public int VehiculosYEmbarcacionesCodigo {
            get => _VehiculosYEmbarcacionesCodigo;
            set => SetProperty(ref _VehiculosYEmbarcacionesCodigo, value);
        }

        public bool VehiculosYEmbarcacionesVisible
        {
            get => _VehiculosYEmbarcacionesVisible;
            set => SetProperty(ref _VehiculosYEmbarcacionesVisible, value);
        }

        public string ResponsabilidadCivilPerrosPeligrosos
        {
            get => _ResponsabilidadCivilPerrosPeligrosos;
            set => SetProperty(ref _ResponsabilidadCivilPerrosPeligrosos, value);
        }

        public int ResponsabilidadCivilPerrosPeligrososCodigo
        {
            get => _ResponsabilidadCivilPerrosPeligrososCodigo;
            set => SetProperty(ref _ResponsabilidadCivilPerrosPeligrososCodigo, value);
        }

        public bool ResponsabilidadCivilPerrosPeligrososVisible
        {
            get => _ResponsabilidadCivilPerrosPeligrososVisible;
            set => SetProperty(ref _ResponsabilidadCivilPerrosPeligrososVisible, value);
        }

        #endregion COMMANDS IMPLEMENTATION
    }
}
