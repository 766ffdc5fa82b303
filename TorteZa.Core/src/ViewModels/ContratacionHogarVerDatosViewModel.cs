/*
 * Builds a read-only summary of a home-insurance application for one wizard step. It turns the
 * policy data passed in as navigation input into display strings that the view binds to.
 * Initialize runs the base initialization and fetches master data from ISegurosHogarManager, which
 * is used only to turn the selected location key into its name. It then formats the policy fields
 * through property setters that notify bindings: flags become "Si"/"No" or "Incluido"/"No
 * incluido", money gets two decimals and a euro sign, and dates use a day/month/year pattern. The
 * back command and the cancel and back-navigation overrides each close this view model through the
 * navigation service.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionHogarVerDatosViewModel : BaseReturnableWizardViewModel<ContratacionHogarVerDatosViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the bound properties below; every one holds text already formatted
        /// for display, so the view does no conversion of its own.
        /// </summary>
        private string _Nombre;
        private string _Apellidos;
        private string _NIF;
        private string _TipoVia;
        private string _NombreVia;
        private string _NumeroVia;
        private string _CodigoPostal;
        private string _Provincia;
        private string _Poblacion;
        private string _Nucleo;
        private string _Construccion;
        private string _Rehabilitacion;
        private string _MetrosConstruidos;
        private string _MetrosAnexos;
        private string _NumeroBanos;
        private string _MaterialConstruccion;
        private string _CalidadConstruccion;
        private string _TipoVivienda;
        private string _UsoVivienda;
        private string _ProteccionVentanas;
        private string _PuertaSeguridad;
        private string _TieneAlarma;
        private string _TieneVigilancia24h;
        private string _TieneCajaFuerte;
        private string _ValorContinente;
        private string _ValorContenido;
        private string _ValorObjetos;
        private string _ValorJoyas;
        private string _ValorJoyasDentro;
        private string _CapitalAseguradoCivil;
        private string _CapitalAseguradoEstetica;
        private string _AmpliacionDaño;
        private string _TieneVehiculos;
        private string _AccidentesCorporales;
        private string _VehiculosEmbarcaciones;
        private string _PerrosPeligrosos;
        private string _PrimerPerro;
        private string _PrimerPerroDescripcion;
        private string _SegundoPerro;
        private string _SegundoPerroDescripcion;
        private string _TipoSeguro;
        private string _FormaPago;
        private string _FechaContratacion;
        private string _FechaEfecto;

        public ContratacionHogarVerDatosViewModel() : base() { }

        /// <summary>
        /// Returning false tells the returnable-wizard base that this step is not a non-returnable
        /// checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// The order matters: base initialization first, then the busy flag and title, then the
        /// remote master-data call, then the field mapping. Any exception from the call or the
        /// mapping skips the remaining assignments, leaving those properties at their previous
        /// values.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Set inside the try so the finally block clears it on success and on failure
                // alike.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Awaited before any field is set, so the view shows no partial data while the
                // master data loads; the response feeds only Nucleo.
                var response = await MvvmCross.Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();

                // datos is null when either InputParameter or its DatosSeguroHogar is null; the ?.
                // reads below then yield null instead of throwing.
                var datos = InputParameter?.DatosSeguroHogar;

                Nombre = datos?.AseguradoPrincipal?.Nombre;
                // Interpolation never yields null: Apellido1 "García" with a null Apellido2 gives
                // "García " with a trailing space, and both null give a single space.
                Apellidos = $"{datos?.AseguradoPrincipal?.Apellido1} {datos?.AseguradoPrincipal?.Apellido2}";
                // Taken from the application-wide App.Usuario rather than from datos.
                NIF = App.Usuario.NIF;
                
                TipoVia = datos?.DomicilioTipoViaDescripcion;
                NombreVia = datos?.DomicilioNombreVia;
                // Same interpolation rule as Apellidos: number "12" and floor "3" give "12 3", and
                // both missing give " ".
                NumeroVia = $"{datos?.DomicilioNumero} {datos?.DomicilioPiso}";
                CodigoPostal = datos?.DomicilioCodigoPostal;
                Provincia = datos?.DomicilioProvincia;
                Poblacion = datos?.DomicilioPoblacion;
                // Looks up the location name by matching each entry's Key against the key stored
                // in datos and takes the first match's Value; with no response or no Ubicacion the
                // whole expression is null.
                Nucleo = response?.Ubicacion?.Where(u =>
                    u.Key == datos?.DatosUbicacionSeleccionado).FirstOrDefault().Value;

                Construccion = datos?.AnoConstruccion;
                Rehabilitacion = datos?.AnoRehabilitacion;
                // Nullable fields here are read with ?., so a null datos or an unset value
                // leaves the field null.
                MetrosConstruidos = datos?.MetrosConstruidos?.ToString("N0");
                MetrosAnexos = datos?.MetrosConstruidosAnexos?.ToString("N0");
                NumeroBanos = datos?.NumeroBanos?.ToString("N0");
                // These four selections show the Value member of the chosen option, and the ?.
                // leaves the property null when nothing was chosen.
                MaterialConstruccion = datos?.MaterialConstruccion?.Value;
                CalidadConstruccion = datos?.CalidadConstruccion?.Value;
                TipoVivienda = datos?.TipoVivienda?.Value;
                UsoVivienda = datos?.UsoVivienda?.Value;
                ProteccionVentanas = datos?.ProteccionVentanasBalcones?.Value;
                // A null flag and a false flag both produce "No"; only an explicit true shows
                // "Si".
                PuertaSeguridad = (datos.TienePuertaBlindada.HasValue && datos.TienePuertaBlindada.Value) ? "Si" : "No";

                TieneAlarma = (datos.TieneAlarma.HasValue && datos.TieneAlarma.Value) ? "Si" : "No";
                TieneVigilancia24h = (datos.TieneVigilancia24h.HasValue && datos.TieneVigilancia24h.Value) ? "Si" : "No";
                // `is true` collapses the null that ?. produces for a missing datos into false, so
                // that case also shows "No".
                TieneCajaFuerte = (datos?.TieneCajaFuerte.HasValue is true && datos.TieneCajaFuerte.Value) ? "Si" : "No";

                // "N2" keeps two decimals in the current culture before the euro sign is appended,
                // so 150000 shows as "150,000.00 €" under en-US; an unset amount leaves the
                // property null rather than showing zero.
                ValorContinente = datos?.ValorContinente.HasValue is true ? $"{datos?.ValorContinente.Value.ToString("N2")} €" : null;
                ValorContenido = datos?.ValorContenido.HasValue is true ? $"{datos?.ValorContenido.Value.ToString("N2")} €" : null;
                ValorObjetos = datos?.ValorObjetosEspecial.HasValue is true ? $"{datos?.ValorObjetosEspecial.Value.ToString("N2")} €" : null;
                ValorJoyas = datos?.ValorJoyasFueraCajaFuerte.HasValue is true ? $"{datos?.ValorJoyasFueraCajaFuerte.Value.ToString("N2")} €" : null;
                ValorJoyasDentro = datos?.ValorJoyasDentroCajaFuerte.HasValue is true ? $"{datos?.ValorJoyasDentroCajaFuerte.Value.ToString("N2")} €" : null;

                // The empty-string fallback applies when the inner Value is null, so the view gets
                // "" instead of null for these two capitals.
                CapitalAseguradoCivil = datos?.GarantiasResponsabilidadCivilGeneralCapitalAsegurado.Value.Value ?? "";
                CapitalAseguradoEstetica = datos?.GarantiasRecomposicionEsteticaCapitalAsegurado.Value.Value ?? "";
                // Unset or false maps to "No incluido"; only true maps to "Incluido". The same
                // rule is repeated for vehicles and personal accidents below.
                AmpliacionDaño = (!datos.GarantiasAmpliacionTodoDanoMaterial.HasValue ||
                                  !datos.GarantiasAmpliacionTodoDanoMaterial.Value)
                    ? "No incluido"
                    : "Incluido";
                TieneVehiculos = (!datos.GarantiasVehiculosEmbarcacionesGaraje.HasValue ||
                                  !datos.GarantiasVehiculosEmbarcacionesGaraje.Value)
                    ? "No incluido"
                    : "Incluido";
                AccidentesCorporales = (!datos.GarantiasAccidentesCorporales.HasValue ||
                                        !datos.GarantiasAccidentesCorporales.Value)
                    ? "No incluido"
                    : "Incluido";
                // A count is shown only when both the count exists and the garage-vehicle
                // guarantee is true. For example, guarantee true with count 2 gives "2", while
                // guarantee false with count 2 gives null.
                VehiculosEmbarcaciones = (!datos.GarantiasVehiculosEmbarcacionesGarajeNumero.HasValue ||
                                          !datos.GarantiasVehiculosEmbarcacionesGaraje.HasValue ||
                                          !datos.GarantiasVehiculosEmbarcacionesGaraje.Value)
                    ? null
                    : datos.GarantiasVehiculosEmbarcacionesGarajeNumero.Value.ToString();
                // Unlike the other guarantees this shows the insured capital itself, and "No
                // incluido" covers both a missing wrapper and a null inner value.
                PerrosPeligrosos = (!datos.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.HasValue ||
                                    datos.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.Value.Value == null)
                    ? "No incluido"
                    : datos.GarantiasRespCivilPerrosPeligrososCapitalAsegurado.Value.Value.ToString();
                // Chip numbers and descriptions are copied unformatted, so a missing second dog
                // leaves those two properties null.
                PrimerPerro = datos.GarantiasPrimerPerroNumeroChip;
                PrimerPerroDescripcion = datos.GarantiasPrimerPerroDescripcion;
                SegundoPerro = datos.GarantiasSegundoPerroNumeroChip;
                SegundoPerroDescripcion = datos.GarantiasSegundoPerroDescripcion;
                // Fixed literal, not read from datos or the master data.
                TipoSeguro = "Seguro Hogar Protección";
                // Uses the selected value's own ToString, and stays null when no payment method is
                // selected.
                FormaPago = datos?.FormaPagoSeleccionada.HasValue is true ? datos?.FormaPagoSeleccionada.Value.ToString() : null;
                // Uses the device's local clock at the moment the screen loads, not a date from
                // the policy data. The "/" in the pattern is replaced by the current culture's
                // date separator.
                FechaContratacion = DateTime.Now.ToString("dd/MM/yyyy");
                // Formatted with the same pattern as the contracting date, so both read alike on
                // screen.
                FechaEfecto = datos?.FechaEfecto.Value.ToString("dd/MM/yyyy");
            }
            catch (Exception e)
            {
                // The second argument here differs from the single-argument call in
                // ExecuteVolverCommand.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region "Propiedades"

        /// <summary>
        /// Each property follows one pattern: SetProperty updates the field and raises
        /// PropertyChanged so bound views refresh, which is why Initialize assigns through the
        /// properties rather than the fields.
        /// </summary>
        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        public string Apellidos
        {
            get { return _Apellidos; }
            set { SetProperty(ref _Apellidos, value); }
        }

        public string NIF
        {
            get { return _NIF; }
            set { SetProperty(ref _NIF, value); }
        }

        public string TipoVia
        {
            get { return _TipoVia; }
            set { SetProperty(ref _TipoVia, value); }
        }

        public string NombreVia
        {
            get { return _NombreVia; }
            set { SetProperty(ref _NombreVia, value); }
        }

        public string NumeroVia
        {
            get { return _NumeroVia; }
            set { SetProperty(ref _NumeroVia, value); }
        }

        public string CodigoPostal
        {
            get { return _CodigoPostal; }
            set { SetProperty(ref _CodigoPostal, value); }
        }

        public string Provincia
        {
            get { return _Provincia; }
            set { SetProperty(ref _Provincia, value); }
        }

        public string Poblacion
        {
            get { return _Poblacion; }
            set { SetProperty(ref _Poblacion, value); }
        }

        public string Nucleo
        {
            get { return _Nucleo; }
            set { SetProperty(ref _Nucleo, value); }
        }

        public string Construccion
        {
            get { return _Construccion; }
            set { SetProperty(ref _Construccion, value); }
        }

        public string Rehabilitacion
        {
            get { return _Rehabilitacion; }
            set { SetProperty(ref _Rehabilitacion, value); }
        }

        public string MetrosConstruidos
        {
            get { return _MetrosConstruidos; }
            set { SetProperty(ref _MetrosConstruidos, value); }
        }

        public string MetrosAnexos
        {
            get { return _MetrosAnexos; }
            set { SetProperty(ref _MetrosAnexos, value); }
        }

        public string NumeroBanos
        {
            get { return _NumeroBanos; }
            set { SetProperty(ref _NumeroBanos, value); }
        }

        public string MaterialConstruccion
        {
            get { return _MaterialConstruccion; }
            set { SetProperty(ref _MaterialConstruccion, value); }
        }

        public string CalidadConstruccion
        {
            get { return _CalidadConstruccion; }
            set { SetProperty(ref _CalidadConstruccion, value); }
        }

        public string TipoVivienda
        {
            get { return _TipoVivienda; }
            set { SetProperty(ref _TipoVivienda, value); }
        }

        public string UsoVivienda
        {
            get { return _UsoVivienda; }
            set { SetProperty(ref _UsoVivienda, value); }
        }

        public string ProteccionVentanas
        {
            get { return _ProteccionVentanas; }
            set { SetProperty(ref _ProteccionVentanas, value); }
        }

        public string PuertaSeguridad
        {
            get { return _PuertaSeguridad; }
            set { SetProperty(ref _PuertaSeguridad, value); }
        }

        public string TieneAlarma
        {
            get { return _TieneAlarma; }
            set { SetProperty(ref _TieneAlarma, value); }
        }

        public string TieneVigilancia24h
        {
            get { return _TieneVigilancia24h; }
            set { SetProperty(ref _TieneVigilancia24h, value); }
        }

        public string TieneCajaFuerte
        {
            get { return _TieneCajaFuerte; }
            set { SetProperty(ref _TieneCajaFuerte, value); }
        }

        public string ValorContinente
        {
            get { return _ValorContinente; }
            set { SetProperty(ref _ValorContinente, value); }
        }

        public string ValorContenido
        {
            get { return _ValorContenido; }
            set { SetProperty(ref _ValorContenido, value); }
        }

        public string ValorObjetos
        {
            get { return _ValorObjetos; }
            set { SetProperty(ref _ValorObjetos, value); }
        }

        public string ValorJoyas
        {
            get { return _ValorJoyas; }
            set { SetProperty(ref _ValorJoyas, value); }
        }

        public string ValorJoyasDentro
        {
            get { return _ValorJoyasDentro; }
            set { SetProperty(ref _ValorJoyasDentro, value); }
        }

        public string CapitalAseguradoCivil
        {
            get { return _CapitalAseguradoCivil; }
            set { SetProperty(ref _CapitalAseguradoCivil, value); }
        }

        public string CapitalAseguradoEstetica
        {
            get { return _CapitalAseguradoEstetica; }
            set { SetProperty(ref _CapitalAseguradoEstetica, value); }
        }

        public string AmpliacionDaño
        {
            get { return _AmpliacionDaño; }
            set { SetProperty(ref _AmpliacionDaño, value); }
        }

        public string TieneVehiculos
        {
            get { return _TieneVehiculos; }
            set { SetProperty(ref _TieneVehiculos, value); }
        }

        public string AccidentesCorporales
        {
            get { return _AccidentesCorporales; }
            set { SetProperty(ref _AccidentesCorporales, value); }
        }

        public string VehiculosEmbarcaciones
        {
            get { return _VehiculosEmbarcaciones; }
            set { SetProperty(ref _VehiculosEmbarcaciones, value); }
        }

        public string PerrosPeligrosos
        {
            get { return _PerrosPeligrosos; }
            set { SetProperty(ref _PerrosPeligrosos, value); }
        }

        public string PrimerPerro
        {
            get { return _PrimerPerro; }
            set { SetProperty(ref _PrimerPerro, value); }
        }

        public string PrimerPerroDescripcion
        {
            get { return _PrimerPerroDescripcion; }
            set { SetProperty(ref _PrimerPerroDescripcion, value); }
        }

        public string SegundoPerro
        {
            get { return _SegundoPerro; }
            set { SetProperty(ref _SegundoPerro, value); }
        }

        public string SegundoPerroDescripcion
        {
            get { return _SegundoPerroDescripcion; }
            set { SetProperty(ref _SegundoPerroDescripcion, value); }
        }

        public string TipoSeguro
        {
            get { return _TipoSeguro; }
            set { SetProperty(ref _TipoSeguro, value); }
        }

        public string FormaPago
        {
            get { return _FormaPago; }
            set { SetProperty(ref _FormaPago, value); }
        }

        public string FechaContratacion
        {
            get { return _FechaContratacion; }
            set { SetProperty(ref _FechaContratacion, value); }
        }

        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Created on first access and cached in the backing field, so bindings that read the
        /// property repeatedly share one command instance.
        /// </summary>
        private IMvxAsyncCommand _VolverCommand;
        public IMvxAsyncCommand VolverCommand => _VolverCommand ?? (_VolverCommand = new MvxAsyncCommand(
            async () => { await ExecuteVolverCommand(); },
            () => { return CanExecuteVolverCommand(); }));
        /// <summary>
        /// Closes this view model; any exception from the navigation service goes to the shared
        /// error handler instead of escaping the command.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        /// <summary>
        /// Returns true unconditionally, so the back command is always enabled, even while IsBusy
        /// is set.
        /// </summary>
        private bool CanExecuteVolverCommand() { return true; }

        /// <summary>
        /// Cancelling closes this view model directly and passes back the bool from Close as the
        /// result.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close(this);
        }

        /// <summary>
        /// Back navigation also closes this view model, so back, cancel and the back command all
        /// lead to the same close.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.Close(this);
        }

        #endregion
    }
}
