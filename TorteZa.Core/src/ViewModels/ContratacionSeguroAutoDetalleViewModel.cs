/*
 * Builds the summary screen of a car-insurance contract wizard step from the simulation passed in
 * as InputParameter, and gates moving on to signing behind reading documents and accepting legal
 * terms. Initialize numbers the collapsible sections, awaits LoadData to turn vehicle, owner,
 * driver, account and premium data into localized display strings, fetches the legal-terms text,
 * and then sends an analytics state. Three document commands each open a PDF and set a "read"
 * flag. Each flag setter re-evaluates AceptarCondicionesLegalesCommand, which becomes executable
 * only when all three are true. Toggling acceptance re-evaluates ContinuarCommand, which navigates
 * to the signature view carrying the same DatosSeguroAuto and Flat data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step view model whose input argument carries DatosSeguroAuto (the simulation, chosen
    /// modality, account and signing operation id) and Flat (analytics values). Display properties
    /// are filled once during Initialize; the only state the user changes here is the three read
    /// flags and the acceptance toggle.
    /// </summary>
    public class ContratacionSeguroAutoDetalleViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoDetalleViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor and used for catalogue lookups, the legal-terms master
        /// data and the precontract document.
        /// </summary>
        protected readonly ISegurosAutoManager _segurosAutoManager;

        /// <summary>
        /// Overrides of base wizard behaviour whose effects live in BaseReturnableWizardViewModel;
        /// this step reports itself as not a non-returnable checkpoint and asks for the cross
        /// ("aspa") style of cancel.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        // VEHICULO

        private string _marca = string.Empty;
        private string _modelo = string.Empty;
        private string _versionModelo = string.Empty;
        private string _matricula = string.Empty;
        private string _fechaMatriculacion = string.Empty;
        private string _remolque = string.Empty;

        // PROPIETARIO

        private bool _propietario;
        private string _nombrePropietario = string.Empty;
        private string _documentoPropietario = string.Empty;
        private string _fechaNacimientoPropietario = string.Empty;
        private string _paisPropietario = string.Empty;
        /// <summary>
        /// Two fields per person for country: the ...Str field holds the bare country value looked
        /// up in the paises catalogue, while _paisPropietario holds that value wrapped in the
        /// localized "PaisOrigen" format string.
        /// </summary>
        private string _paisPropietarioStr = string.Empty;
        private string _tipoCarnetPropietario = string.Empty;
        private string _fechaCarnetPropietario = string.Empty;
        private string _direccionPropietario = string.Empty;
        private string _cpPropietario = string.Empty;
        private string _provinciaPropietario = string.Empty;
        private string _poblacionPropietario = string.Empty;

        // CONDUCTOR PRINCIPAL

        private bool _conductorPrincipal;
        private string _nombreConductorPrincipal = string.Empty;
        private string _documentoConductorPrincipal = string.Empty;
        private string _fechaNacimientoConductorPrincipal = string.Empty;
        private string _paisConductorPrincipal = string.Empty;
        private string _paisConductorPrincipalStr = string.Empty;
        private string _tipoCarnetConductorPrincipal = string.Empty;
        private string _fechaCarnetConductorPrincipal = string.Empty;
        private string _direccionConductorPrincipal = string.Empty;
        private string _cpConductorPrincipal = string.Empty;
        private string _provinciaConductorPrincipal = string.Empty;
        private string _poblacionConductorPrincipal = string.Empty;

        // CONDUCTOR SECUNDARIO

        private bool _conductorSecundarioVisible;
        private bool _conductorSecundario;
        /// <summary>
        /// Unlike the neighbouring strings this has no initializer, so it stays null when the
        /// simulation has only one driver and Initialize never assigns it.
        /// </summary>
        private string _numeroExpandedConductorSecundario;
        private string _nombreConductorSecundario = string.Empty;
        private string _documentoConductorSecundario = string.Empty;
        private string _fechaNacimientoConductorSecundario = string.Empty;
        private string _paisConductorSecundario = string.Empty;
        private string _paisConductorSecundarioStr = string.Empty;
        private string _tipoCarnetConductorSecundario = string.Empty;
        private string _fechaCarnetConductorSecundario = string.Empty;
        private string _direccionConductorSecundario = string.Empty;
        private string _cpConductorSecundario = string.Empty;
        private string _provinciaConductorSecundario = string.Empty;
        private string _poblacionConductorSecundario = string.Empty;

        private IMvxAsyncCommand _verDatosIntroducidosCommand;

        // DATOS CONTRATACION

        private string _nombreCuenta = string.Empty;
        private string _numeroCuenta = string.Empty;
        /// <summary>
        /// Section labels set in Initialize; their localized value shifts by one when the
        /// second-driver section is present.
        /// </summary>
        private string _numeroExpandedCuentas;
        private string _numeroExpandedPresupuesto;
        private string _tipoSeguro = string.Empty;
        private string _formaPago = string.Empty;
        private string _fechaOperacion = string.Empty;
        private string _fechaEfecto = string.Empty;
        /// <summary>
        /// Taken directly from the chosen modality's guarantees, with no filtering or formatting
        /// here.
        /// </summary>
        private IEnumerable<GarantiaModalidadDto> _coberturasEspeciales;

        /// <summary>
        /// Built in LoadData with a fixed euro symbol; Amount is null when the modality or its
        /// premium is missing.
        /// </summary>
        private AmountViewModel _primaTotal;

        // DOCUMENTOS

        private IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
        /// <summary>
        /// Each of these three flags becomes true only after its document opened without an
        /// exception, and they are never reset to false in this class.
        /// </summary>
        private bool _PrecontractualLeido;

        private IMvxAsyncCommand _leerInformacionPreviaCommand;
        private bool _InformacionPreviaLeida;

        private IMvxAsyncCommand _leerCondicionesParticularesCommand;
        private bool _CondicionesParticularesLeidas;

        private IMvxAsyncCommand _aceptarCondicionesLegalesCommand;
        private bool _CondicionesLegalesAceptadas;
        /// <summary>
        /// Text shown next to the acceptance toggle, loaded from the car master data during
        /// Initialize.
        /// </summary>
        private string _condicionesLegales;

        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Resolves the manager from the MvvmCross IoC container, so ISegurosAutoManager must be
        /// registered before this view model is constructed.
        /// </summary>
        public ContratacionSeguroAutoDetalleViewModel()
        {
            _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
        }

        /// <summary>
        /// Order matters: the base initialization runs first so InputParameter is available, then
        /// LoadData fills the display strings, then master data supplies the legal text, and the
        /// analytics call runs last. Any exception skips the remaining steps, goes to
        /// HandleTalvotixError, and IsBusy is still cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Count() > 1 on a null chain compares a null int? with 1, which the lifted
                // operator evaluates to false, so a missing simulation or driver list hides the
                // second-driver section rather than throwing. Setting this property also
                // re-evaluates ContinuarCommand, which creates that command lazily at this point.
                ConductorSecundarioVisible = (InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count() > 1);

                // Sections are numbered in display order. With one driver, accounts are "Cuatro"
                // and budget "Cinco"; with two drivers, the second driver takes "Cuatro" and
                // accounts and budget move to "Cinco" and "Seis".
                if (!ConductorSecundarioVisible)
                {
                    NumeroExpandedCuentas = string.Format(GetLocalizedText("Cuatro"));
                    NumeroExpandedPresupuesto = string.Format(GetLocalizedText("Cinco"));
                }
                else
                {
                    NumeroExpandedConductorSecundario = string.Format(GetLocalizedText("Cuatro"));
                    NumeroExpandedCuentas = string.Format(GetLocalizedText("Cinco"));
                    NumeroExpandedPresupuesto = string.Format(GetLocalizedText("Seis"));
                }

                // Awaited before the master-data call, so every display string is set before
                // CondicionesLegales and before the analytics state is sent.
                await LoadData();

                var datosMaestrosAutomovilResponse = await _segurosAutoManager.GetDatosMaestrosAutomovil();

                // The master-data response is dereferenced directly, so a null response throws and
                // is handled by the catch below.
                CondicionesLegales = datosMaestrosAutomovilResponse.TextoCondicionesLegalesSeguroAutomovil;

                // Runs only if everything above succeeded, so the analytics state is sent once per
                // successful Initialize.
                RegistrarDetalleFlat();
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

        /// <summary>
        /// Both lookups start before the first await, so they run concurrently. Initialize awaits
        /// this method, so the fields below are filled in before Initialize clears IsBusy.
        /// </summary>
        private async Task LoadData()
        {
            // Both calls are started before anything is awaited, so the two catalogue requests
            // overlap.
            var taskTiposCarnet = _segurosAutoManager.GetTiposCarnet();
            var taskPaises = _segurosAutoManager.GetPaises();

            // WhenAll throws if either task faults, which propagates out of LoadData to
            // Initialize's catch. After it returns, the two awaits below only unwrap results that
            // are already complete.
            await Task.WhenAll(taskTiposCarnet, taskPaises);

            var paises = await taskPaises;
            var tiposCarnet = await taskTiposCarnet;

            // Without vehicle data, all six vehicle strings keep their empty defaults.
            var datosVehiculo = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo;
            if (datosVehiculo != null)
            {
                string matricula = datosVehiculo.Matricula;
                // An empty or null plate is shown with the localized "SinMatricular" text, but the
                // shared input model is normalised to "" so the data-entry and signature views
                // opened later receive an empty string rather than null.
                if (string.IsNullOrEmpty(matricula))
                {
                    matricula = GetLocalizedText("SinMatricular");
                    InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.Matricula = "";
                }

                // Each localized text is used as a composite format string with the value in
                // placeholder {0}; Nombre below also uses {1} for the first surname.
                Marca = string.Format(GetLocalizedText("Marca"), datosVehiculo?.Marca);
                Modelo = string.Format(GetLocalizedText("Modelo"), datosVehiculo?.Modelo);
                VersionModelo = string.Format(GetLocalizedText("Version"), datosVehiculo?.CodigoVehiculo);
                Matricula = string.Format(GetLocalizedText("Matricula"), matricula);
                // In "dd/MM/yyyy" the '/' is replaced by the current culture's date separator.
                // Under a culture whose separator is '.', 5 March 2021 formats as "05.03.2021" and
                // the Replace turns it into "05032021"; with '/' the value stays "05/03/2021".
                FechaMatriculacion = string.Format(GetLocalizedText("FechaMatriculacion"), datosVehiculo?.FechaMatriculacion.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                // The trailer answer is a fixed "Si"/"No" literal, not a localized text.
                Remolque = string.Format(GetLocalizedText("Remolque"), (datosVehiculo?.TieneRemolque == true ? "Si" : "No"));
            }

            var propietario = InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario;
            // True only when the simulation includes an owner object; otherwise the whole owner
            // block is skipped and its strings keep their empty defaults.
            Propietario = (propietario != null);
            if (Propietario)
            {
                // Looks the country up by comparing each catalogue entry's Key with the owner's
                // Pais code and keeps the Value of the first match; with no catalogue the string
                // is empty.
                PaisPropietarioStr = paises == null ? string.Empty : paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario?.Pais).FirstOrDefault().Value;

                // The licence type is matched as a string key. If the catalogue is null or lacks
                // the key, TipoCarnetPropietario stays at its empty default instead of showing an
                // unformatted code.
                if (tiposCarnet != null && tiposCarnet.ContainsKey(propietario.TipoCarnet.ToString()))
                    TipoCarnetPropietario = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[propietario.TipoCarnet.ToString()]);

                NombrePropietario = string.Format(GetLocalizedText("Nombre"), propietario.Nombre, propietario.Apellido1);
                DocumentoPropietario = string.Format(GetLocalizedText("NIFNIE"), propietario.Nif);
                FechaNacimientoPropietario = string.Format(GetLocalizedText("FechaNacimiento"), propietario.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisPropietario = string.Format(GetLocalizedText("PaisOrigen"), PaisPropietarioStr);
                FechaCarnetPropietario = string.Format(GetLocalizedText("FechaCarnet"), propietario.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionPropietario = string.Format(GetLocalizedText("Direccion"), propietario.Direccion);
                CPPropietario = string.Format(GetLocalizedText("CodigoPostal"), propietario.CodigoPostal);
                ProvinciaPropietario = string.Format(GetLocalizedText("Provincia"), propietario.Provincia);
                PoblacionPropietario = string.Format(GetLocalizedText("Poblacion"), propietario.Poblacion);
            }

            // First() needs at least one driver: a null Conductores yields null through ?. and
            // skips the block, while an empty list throws InvalidOperationException, which ends
            // LoadData and reaches Initialize's catch.
            var conductorPrincipal = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.First();
            ConductorPrincipal = (conductorPrincipal != null);
            if (ConductorPrincipal)
            {
                // Same Key/Pais lookup as for the owner, applied to the first driver.
                PaisConductorPrincipalStr = paises == null ? string.Empty : paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.First()?.Pais).FirstOrDefault().Value;

                if (tiposCarnet != null && tiposCarnet.ContainsKey(conductorPrincipal.TipoCarnet.ToString()))
                    TipoCarnetConductorPrincipal = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[conductorPrincipal.TipoCarnet.ToString()]);

                NombreConductorPrincipal = string.Format(GetLocalizedText("Nombre"), conductorPrincipal.Nombre, conductorPrincipal.Apellido1);
                DocumentoConductorPrincipal = string.Format(GetLocalizedText("NIFNIE"), conductorPrincipal.Nif);
                FechaNacimientoConductorPrincipal = string.Format(GetLocalizedText("FechaNacimiento"), conductorPrincipal.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisConductorPrincipal = string.Format(GetLocalizedText("PaisOrigen"), PaisConductorPrincipalStr);
                FechaCarnetConductorPrincipal = string.Format(GetLocalizedText("FechaCarnet"), conductorPrincipal.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionConductorPrincipal = string.Format(GetLocalizedText("Direccion"), conductorPrincipal.Direccion);
                CPConductorPrincipal = string.Format(GetLocalizedText("CodigoPostal"), conductorPrincipal.CodigoPostal);
                ProvinciaConductorPrincipal = string.Format(GetLocalizedText("Provincia"), conductorPrincipal.Provincia);
                PoblacionConductorPrincipal = string.Format(GetLocalizedText("Poblacion"), conductorPrincipal.Poblacion);
            }

            // Same condition as ConductorSecundarioVisible in Initialize. One flag controls
            // whether the second-driver data is filled and the other controls section visibility
            // and numbering.
            ConductorSecundario = (InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count() > 1);
            if (ConductorSecundario)
            {
                PaisConductorSecundarioStr = paises == null ? string.Empty : paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1)?.Pais).FirstOrDefault().Value;

                // ElementAt(1) is the second driver; the Count() > 1 check above guarantees it
                // exists.
                var conductorSecundario = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1);
                if (tiposCarnet != null && tiposCarnet.ContainsKey(conductorSecundario.TipoCarnet.ToString()))
                    TipoCarnetConductorSecundario = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[conductorSecundario.TipoCarnet.ToString()]);

                NombreConductorSecundario = string.Format(GetLocalizedText("Nombre"), conductorSecundario.Nombre, conductorSecundario.Apellido1);
                DocumentoConductorSecundario = string.Format(GetLocalizedText("NIFNIE"), conductorSecundario.Nif);
                FechaNacimientoConductorSecundario = string.Format(GetLocalizedText("FechaNacimiento"), conductorSecundario.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisConductorSecundario = string.Format(GetLocalizedText("PaisOrigen"), PaisConductorSecundarioStr);
                FechaCarnetConductorSecundario = string.Format(GetLocalizedText("FechaCarnet"), conductorSecundario.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionConductorSecundario = string.Format(GetLocalizedText("Direccion"), conductorSecundario.Direccion);
                CPConductorSecundario = string.Format(GetLocalizedText("CodigoPostal"), conductorSecundario.CodigoPostal);
                ProvinciaConductorSecundario = string.Format(GetLocalizedText("Provincia"), conductorSecundario.Provincia);
                PoblacionConductorSecundario = string.Format(GetLocalizedText("Poblacion"), conductorSecundario.Poblacion);
            }

            NombreCuenta = InputParameter?.DatosSeguroAuto?.NombreCuenta;
            // Only the masked form produced by the converter is stored for display; the full
            // number stays in InputParameter.
            NumeroCuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroAuto?.NumeroCuenta);

            TipoSeguro = string.Format(GetLocalizedText("Tipo"), InputParameter?.DatosSeguroAuto?.Modalidad?.Nombre);
            FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago);
            // Uses the device's current local date, not a date from the simulation.
            FechaOperacion = string.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper());
            // If any link before FechaEfecto is null, ?. short-circuits the whole
            // ToString/Replace/ToUpper chain to null, and string.Format inserts an empty string
            // for a null argument.
            FechaEfecto = string.Format(GetLocalizedText("FechaEfecto"), InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FechaEfecto.ToString("dd/MM/yyyy").Replace(".", "").ToUpper());

            CoberturasEspeciales = InputParameter?.DatosSeguroAuto?.Modalidad?.Garantias;

            // The premium is cast to double? for AmountViewModel. A missing modality gives a null
            // Amount with the currency still set.
            PrimaTotal = new AmountViewModel()
            {
                Amount = (double?)InputParameter?.DatosSeguroAuto?.Modalidad?.PrimaTotal,
                Currency = "€"
            };
        }

        /// <summary>
        /// All display properties use SetProperty, which stores the value and raises
        /// PropertyChanged only when the new value differs, so bound views refresh once per change.
        /// </summary>
        public string Marca
        {
            get { return _marca; }
            set { SetProperty(ref _marca, value); }
        }
        public string Modelo
        {
            get { return _modelo; }
            set { SetProperty(ref _modelo, value); }
        }
        public string VersionModelo
        {
            get { return _versionModelo; }
            set { SetProperty(ref _versionModelo, value); }
        }
        public string Matricula
        {
            get { return _matricula; }
            set { SetProperty(ref _matricula, value); }
        }
        public string FechaMatriculacion
        {
            get { return _fechaMatriculacion; }
            set { SetProperty(ref _fechaMatriculacion, value); }
        }
        public string Remolque
        {
            get { return _remolque; }
            set { SetProperty(ref _remolque, value); }
        }

        /// <summary>
        /// Bound flag for whether owner data exists; set only in LoadData.
        /// </summary>
        public bool Propietario
        {
            get { return _propietario; }
            set { SetProperty(ref _propietario, value); }
        }

        public string NombrePropietario
        {
            get { return _nombrePropietario; }
            set { SetProperty(ref _nombrePropietario, value); }
        }
        public string DocumentoPropietario
        {
            get { return _documentoPropietario; }
            set { SetProperty(ref _documentoPropietario, value); }
        }
        public string FechaNacimientoPropietario
        {
            get { return _fechaNacimientoPropietario; }
            set { SetProperty(ref _fechaNacimientoPropietario, value); }
        }
        public string PaisPropietario
        {
            get { return _paisPropietario; }
            set { SetProperty(ref _paisPropietario, value); }
        }
        public string PaisPropietarioStr
        {
            get { return _paisPropietarioStr; }
            set { SetProperty(ref _paisPropietarioStr, value); }
        }
        public string TipoCarnetPropietario
        {
            get { return _tipoCarnetPropietario; }
            set { SetProperty(ref _tipoCarnetPropietario, value); }
        }
        public string FechaCarnetPropietario
        {
            get { return _fechaCarnetPropietario; }
            set { SetProperty(ref _fechaCarnetPropietario, value); }
        }
        public string DireccionPropietario
        {
            get { return _direccionPropietario; }
            set { SetProperty(ref _direccionPropietario, value); }
        }
        public string CPPropietario
        {
            get { return _cpPropietario; }
            set { SetProperty(ref _cpPropietario, value); }
        }
        public string ProvinciaPropietario
        {
            get { return _provinciaPropietario; }
            set { SetProperty(ref _provinciaPropietario, value); }
        }

        public string PoblacionPropietario
        {
            get { return _poblacionPropietario; }
            set { SetProperty(ref _poblacionPropietario, value); }
        }

        /// <summary>
        /// True when the first driver was found; set only in LoadData.
        /// </summary>
        public bool ConductorPrincipal
        {
            get { return _conductorPrincipal; }
            set { SetProperty(ref _conductorPrincipal, value); }
        }

        public string NombreConductorPrincipal
        {
            get { return _nombreConductorPrincipal; }
            set { SetProperty(ref _nombreConductorPrincipal, value); }
        }
        public string DocumentoConductorPrincipal
        {
            get { return _documentoConductorPrincipal; }
            set { SetProperty(ref _documentoConductorPrincipal, value); }
        }
        public string FechaNacimientoConductorPrincipal
        {
            get { return _fechaNacimientoConductorPrincipal; }
            set { SetProperty(ref _fechaNacimientoConductorPrincipal, value); }
        }
        public string PaisConductorPrincipal
        {
            get { return _paisConductorPrincipal; }
            set { SetProperty(ref _paisConductorPrincipal, value); }
        }
        public string PaisConductorPrincipalStr
        {
            get { return _paisConductorPrincipalStr; }
            set { SetProperty(ref _paisConductorPrincipalStr, value); }
        }
        public string TipoCarnetConductorPrincipal
        {
            get { return _tipoCarnetConductorPrincipal; }
            set { SetProperty(ref _tipoCarnetConductorPrincipal, value); }
        }
        public string FechaCarnetConductorPrincipal
        {
            get { return _fechaCarnetConductorPrincipal; }
            set { SetProperty(ref _fechaCarnetConductorPrincipal, value); }
        }
        public string DireccionConductorPrincipal
        {
            get { return _direccionConductorPrincipal; }
            set { SetProperty(ref _direccionConductorPrincipal, value); }
        }
        public string CPConductorPrincipal
        {
            get { return _cpConductorPrincipal; }
            set { SetProperty(ref _cpConductorPrincipal, value); }
        }
        public string ProvinciaConductorPrincipal
        {
            get { return _provinciaConductorPrincipal; }
            set { SetProperty(ref _provinciaConductorPrincipal, value); }
        }

        public string PoblacionConductorPrincipal
        {
            get { return _poblacionConductorPrincipal; }
            set { SetProperty(ref _poblacionConductorPrincipal, value); }
        }

        /// <summary>
        /// Besides storing the value, the setter re-evaluates ContinuarCommand; the getter for that
        /// command creates it on first use.
        /// </summary>
        public bool ConductorSecundarioVisible
        {
            get { return _conductorSecundarioVisible; }
            set { SetProperty(ref _conductorSecundarioVisible, value); ContinuarCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// Controls whether the second driver's strings were filled; set from the same driver count
        /// as ConductorSecundarioVisible.
        /// </summary>
        public bool ConductorSecundario
        {
            get { return _conductorSecundario; }
            set { SetProperty(ref _conductorSecundario, value); }
        }

        public string NumeroExpandedConductorSecundario
        {
            get { return _numeroExpandedConductorSecundario; }
            // Also re-evaluates ContinuarCommand after storing the section label.
            set { SetProperty(ref _numeroExpandedConductorSecundario, value); ContinuarCommand.RaiseCanExecuteChanged(); }
        }

        public string NombreConductorSecundario
        {
            get { return _nombreConductorSecundario; }
            set { SetProperty(ref _nombreConductorSecundario, value); }
        }
        public string DocumentoConductorSecundario
        {
            get { return _documentoConductorSecundario; }
            set { SetProperty(ref _documentoConductorSecundario, value); }
        }
        public string FechaNacimientoConductorSecundario
        {
            get { return _fechaNacimientoConductorSecundario; }
            set { SetProperty(ref _fechaNacimientoConductorSecundario, value); }
        }
        public string PaisConductorSecundario
        {
            get { return _paisConductorSecundario; }
            set { SetProperty(ref _paisConductorSecundario, value); }
        }
        public string PaisConductorSecundarioStr
        {
            get { return _paisConductorSecundarioStr; }
            set { SetProperty(ref _paisConductorSecundarioStr, value); }
        }
        public string TipoCarnetConductorSecundario
        {
            get { return _tipoCarnetConductorSecundario; }
            set { SetProperty(ref _tipoCarnetConductorSecundario, value); }
        }
        public string FechaCarnetConductorSecundario
        {
            get { return _fechaCarnetConductorSecundario; }
            set { SetProperty(ref _fechaCarnetConductorSecundario, value); }
        }
        public string DireccionConductorSecundario
        {
            get { return _direccionConductorSecundario; }
            set { SetProperty(ref _direccionConductorSecundario, value); }
        }
        public string CPConductorSecundario
        {
            get { return _cpConductorSecundario; }
            set { SetProperty(ref _cpConductorSecundario, value); }
        }
        public string ProvinciaConductorSecundario
        {
            get { return _provinciaConductorSecundario; }
            set { SetProperty(ref _provinciaConductorSecundario, value); }
        }

        public string PoblacionConductorSecundario
        {
            get { return _poblacionConductorSecundario; }
            set { SetProperty(ref _poblacionConductorSecundario, value); }
        }
        /// <summary>
        /// Commands in this class are created lazily on first access through ??= style caching and
        /// then reused, so CanExecuteChanged is always raised on the same instance the view bound
        /// to.
        /// </summary>
        public IMvxAsyncCommand VerDatosIntroducidosCommand =>
                _verDatosIntroducidosCommand ?? (_verDatosIntroducidosCommand =
                    new MvxAsyncCommand(async () =>
                            await ExecuteVerDatosIntroducidosCommand(),
                            () => CanExecuteVerDatosIntroducidosCommand())
                );

        /// <summary>
        /// Opens the screen that lists the data the user entered, passing the same DatosSeguroAuto
        /// held by this step's input parameter.
        /// </summary>
        private async Task ExecuteVerDatosIntroducidosCommand()
        {
            try
            {
                var args = new ContratacionSeguroAutoDatosIntroducidosViewModelArgs
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };
                await _navigationService.Navigate<ContratacionSeguroAutoDatosIntroducidosViewModel, ContratacionSeguroAutoDatosIntroducidosViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Navigation failures are passed to the shared error handler with the "Client
                // Operation" label instead of propagating to the view.
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Always executable, so the view button is never disabled by this command.
        /// </summary>
        private bool CanExecuteVerDatosIntroducidosCommand()
        {
            return true;
        }

        public string NombreCuenta
        {
            get { return _nombreCuenta; }
            set { SetProperty(ref _nombreCuenta, value); }
        }
        public string NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { SetProperty(ref _numeroCuenta, value); }
        }
        /// <summary>
        /// Holds the localized section label chosen in Initialize ("Cuatro" or "Cinco").
        /// </summary>
        public string NumeroExpandedCuentas
        {
            get { return _numeroExpandedCuentas; }
            set { SetProperty(ref _numeroExpandedCuentas, value); }
        }

        /// <summary>
        /// Holds the localized section label chosen in Initialize ("Cinco" or "Seis").
        /// </summary>
        public string NumeroExpandedPresupuesto
        {
            get { return _numeroExpandedPresupuesto; }
            set { SetProperty(ref _numeroExpandedPresupuesto, value); }
        }

        public string TipoSeguro
        {
            get { return _tipoSeguro; }
            set { SetProperty(ref _tipoSeguro, value); }
        }
        public string FormaPago
        {
            get { return _formaPago; }
            set { SetProperty(ref _formaPago, value); }
        }
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }
        public string FechaEfecto
        {
            get { return _fechaEfecto; }
            set { SetProperty(ref _fechaEfecto, value); }
        }

        /// <summary>
        /// Guarantees of the selected modality, exposed as-is for a list in the view.
        /// </summary>
        public IEnumerable<GarantiaModalidadDto> CoberturasEspeciales
        {
            get { return _coberturasEspeciales; }
            set { SetProperty(ref _coberturasEspeciales, value); }
        }

        public AmountViewModel PrimaTotal
        {
            get { return _primaTotal; }
            set { SetProperty(ref _primaTotal, value); }
        }

        /// <summary>
        /// First of the three document commands whose read flags gate acceptance of the legal
        /// conditions.
        /// </summary>
        public IMvxAsyncCommand LeerDocumentoPreContractualCommand =>
                _leerDocumentoPrecontractualCommand ?? (_leerDocumentoPrecontractualCommand =
                    new MvxAsyncCommand(async () =>
                            await ExecuteLeerDocumentoPreContractualCommand(),
                            () => CanExecuteLeerDocumentoPreContractualCommand())
                );
        /// <summary>
        /// Fetches the precontract for the signing operation and opens it as a PDF, keeping
        /// IsBusyDocumento true for the whole request.
        /// </summary>
        private async Task ExecuteLeerDocumentoPreContractualCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // IdOperacionFirma is read without null checks, so missing DatosSeguroAuto throws
                // here and is handled by the catch.
                var datosVigenciaPeriodo = await _segurosAutoManager.ObtenerPrecontratoSeguroAutomovil(InputParameter.DatosSeguroAuto.IdOperacionFirma);

                // A rejected response opens nothing and leaves PrecontractualLeido unchanged, so
                // acceptance stays blocked.
                if (!datosVigenciaPeriodo.Rejected)
                {
                    // The file name is the document name plus the current date in ddMMyyyy. For a
                    // name "X" on 5 March 2021 it becomes "X_05032021.pdf"; the third argument
                    // passes the bare document name.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>()
                    .OpenPdf(datosVigenciaPeriodo?.Documento, datosVigenciaPeriodo?.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", datosVigenciaPeriodo?.NombreDocumento);

                    // Set only after OpenPdf returned without throwing; a failed open leaves the
                    // flag false.
                    PrecontractualLeido = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Always executable; re-reading a document is allowed and simply sets the flag again.
        /// </summary>
        private bool CanExecuteLeerDocumentoPreContractualCommand()
        {
            return true;
        }
        public bool PrecontractualLeido
        {
            get { return _PrecontractualLeido; }
            // Raising CanExecuteChanged on the acceptance command lets its control enable as soon
            // as the last of the three documents has been read.
            set { SetProperty(ref _PrecontractualLeido, value); AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged(); }
        }
        public IMvxAsyncCommand LeerInformacionPreviaCommand =>
        _leerInformacionPreviaCommand ?? (_leerInformacionPreviaCommand =
            new MvxAsyncCommand(async () =>
                    await ExecuteLeerInformacionPreviaCommand(),
                    () => CanExecuteLeerInformacionPreviaCommand())
        );
        /// <summary>
        /// Requests the car master data on every execution and opens the prior-information PDF from
        /// the URL it contains.
        /// </summary>
        private async Task ExecuteLeerInformacionPreviaCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var informacion = await _segurosAutoManager.GetDatosMaestrosAutomovil();
                // With no response or no URL nothing opens and InformacionPreviaLeida stays false,
                // so acceptance remains blocked.
                if (informacion?.UrlDocumentoInformacionPreviaContrato != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>()
                    .OpenPdf(informacion.UrlDocumentoInformacionPreviaContrato, "Informacion Previa" + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Informacion Previa");
                    // Marked read only after OpenPdf completed, which in turn re-evaluates
                    // AceptarCondicionesLegalesCommand through the setter.
                    InformacionPreviaLeida = true;
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always executable.
        /// </summary>
        private bool CanExecuteLeerInformacionPreviaCommand()
        {
            return true;
        }

        public bool InformacionPreviaLeida
        {
            get { return _InformacionPreviaLeida; }
            // Like the other read flags, the setter re-evaluates the acceptance command after
            // storing the value.
            set { SetProperty(ref _InformacionPreviaLeida, value); AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged(); }
        }

        public IMvxAsyncCommand LeerCondicionesParticularesCommand =>
        _leerCondicionesParticularesCommand ?? (_leerCondicionesParticularesCommand =
            new MvxAsyncCommand(async () =>
                    await ExecuteLeerCondicionesParticularesCommand(),
                    () => CanExecuteLeerCondicionesParticularesCommand())
        );
        /// <summary>
        /// Same pattern as the prior-information command, using the URL for the particular, general
        /// and special conditions document.
        /// </summary>
        private async Task ExecuteLeerCondicionesParticularesCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var condiciones = await _segurosAutoManager.GetDatosMaestrosAutomovil();
                // A null URL skips opening and leaves CondicionesParticularesLeidas false.
                if (condiciones?.UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>()
                    .OpenPdf(condiciones.UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales, "Condiciones particulares, generales y especiales" + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Condiciones Particulares");
                    CondicionesParticularesLeidas = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always executable.
        /// </summary>
        private bool CanExecuteLeerCondicionesParticularesCommand()
        {
            return true;
        }

        public bool CondicionesParticularesLeidas
        {
            get { return _CondicionesParticularesLeidas; }
            // Third of the flags checked by CanExecuteAceptarCondicionesLegalesCommand.
            set { SetProperty(ref _CondicionesParticularesLeidas, value); AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged(); }
        }

        public IMvxAsyncCommand AceptarCondicionesLegalesCommand =>
        _aceptarCondicionesLegalesCommand ?? (_aceptarCondicionesLegalesCommand =
            new MvxAsyncCommand(async () =>
                    await ExecuteAceptarCondicionesLegalesCommand(),
                    () => CanExecuteAceptarCondicionesLegalesCommand())
        );
        /// <summary>
        /// Each execution flips the acceptance state, so a second tap withdraws acceptance and
        /// disables ContinuarCommand again.
        /// </summary>
        private async Task ExecuteAceptarCondicionesLegalesCommand()
        {
            try
            {
                CondicionesLegalesAceptadas = !CondicionesLegalesAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        private bool CanExecuteAceptarCondicionesLegalesCommand()
        {
            // All three documents must have been opened. For example, after reading only the
            // precontract and the prior information, this returns false until the conditions
            // document is also opened.
            return InformacionPreviaLeida && PrecontractualLeido && CondicionesParticularesLeidas;
        }
        public bool CondicionesLegalesAceptadas
        {
            get { return _CondicionesLegalesAceptadas; }
            // Storing a new acceptance value re-evaluates ContinuarCommand, whose availability
            // depends only on this flag.
            set { SetProperty(ref _CondicionesLegalesAceptadas, value); ContinuarCommand.RaiseCanExecuteChanged(); }
        }

        public string CondicionesLegales
        {
            get { return _condicionesLegales; }
            set { SetProperty(ref _condicionesLegales, value); }
        }

        /// <summary>
        /// Executable only while the legal conditions are accepted.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand =>
        _continuarCommand ?? (_continuarCommand =
            new MvxAsyncCommand(async () =>
                    await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand())
        );

        /// <summary>
        /// Moves to the signature step, carrying both the contract data and the analytics values
        /// from this step's input.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var args = new ContratacionSeguroAutoFirmaViewModelArgs
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratacionSeguroAutoFirmaViewModel, ContratacionSeguroAutoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Acceptance is the only condition checked. It can only become true through
        /// AceptarCondicionesLegalesCommand, which in turn needs all three read flags.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CondicionesLegalesAceptadas;
        }

        /// <summary>
        /// Returns null; this screen sends its analytics through RegistrarDetalleFlat and
        /// TrackState instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Builds an analytics state for step 6 of the car-insurance contracting process, using
        /// product and transaction values from Flat. Flat is read with ?., so its absence yields
        /// null fields rather than an exception.
        /// </summary>
        public void RegistrarDetalleFlat()
        {
            var b = new DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "6 resumen", "", "", "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("seguros")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter.Flat?.ProductCode)
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessStep("6")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion seguro de auto")
                .WithProcessStatus("en curso");
            // The payment method is interpolated into ProcessRate, and a null value becomes an
            // empty string. Event 6 is sent with the transaction id, and TrackState receives the
            // built data layer.
            TrackState(b.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}")
                .WithProcessTerm(InputParameter.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(6,
                        InputParameter.Flat?.TransactionId)
                .Build());
        }
    }
}
