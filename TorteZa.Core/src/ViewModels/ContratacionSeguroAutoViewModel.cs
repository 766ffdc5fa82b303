/*
 * Runs a single-screen accordion of five sections: plate, owner, main driver, optional second
 * driver and charge account. Together they fill in the car insurance simulation carried in
 * InputParameter. Initialize prepares the analytics properties, then LoadData loads the
 * policyholder's address and personal data, the countries and the provinces, and LoadCuentas loads
 * the accounts. Each section's "next" command sends the analytics event for the following step,
 * writes its fields into the simulation, sets the section title and opens the next section, and
 * the Expanded setters close the other sections whenever one opens. ContinuarCommand becomes
 * available once the required titles and an account are in place. It then requests the simulated
 * operation and navigates to the detail screen with the updated data and the analytics properties.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The generic argument fixes InputParameter's type, and its DatosSeguroAuto and Flat members
    /// are read and updated by almost every method below, so InputParameter must be set before
    /// Initialize continues past the base call.
    /// </summary>
    public class ContratacionSeguroAutoViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoViewModelArgs>
    {

        /// <summary>
        /// This screen acts as a checkpoint, so later steps of the wizard cannot return past it.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        #region Private Fields

        /// <summary>
        /// Resolved once in the constructor and readonly afterwards. LoadData uses it for countries
        /// and master data, and ExecuteContinuarCommand uses it for the simulation request.
        /// </summary>
        protected readonly ISegurosAutoManager _segurosAutoManager;
        /// <summary>
        /// Filled by LoadData from the user manager. Every "same address as policyholder" branch
        /// copies street, postcode, province and town from here, so those branches depend on
        /// LoadData having completed.
        /// </summary>
        private GetDatosDomicilioResponse _direccionTomador;
        /// <summary>
        /// Personal data of the logged-in user, read in LoadData only for the policyholder's first
        /// name and surnames.
        /// </summary>
        private GetDatosUsuarioResponse _datosTomador;
        /// <summary>
        /// Analytics properties passed on to the detail screen. Initialize sets this either to the
        /// caller's Flat or to a new instance, and the Registrar methods read only its ProcessTerm.
        /// </summary>
        private PropiedadesFlat _flat;

        #endregion

        #region Bindable Properties : Matricula

        /// <summary>
        /// True when the simulation came without a plate. LoadData sets it once, and it decides
        /// both whether the plate section opens first and whether ContinuarCommand validates
        /// MatriculaTitle.
        /// </summary>
        private bool _matriculaVacia;
        public bool MatriculaVacia
        {
            get => _matriculaVacia;
            set
            {
                SetProperty(ref _matriculaVacia, value);
                SiguienteMatriculaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Text typed in the plate field. Each change re-evaluates the plate command's format check
        /// and Continue, but Continue reads MatriculaTitle rather than this field, so typing alone
        /// never completes the plate step.
        /// </summary>
        private string _matriculaStr;
        public string MatriculaStr
        {
            get => _matriculaStr;
            set
            {
                SetProperty(ref _matriculaStr, value);
                SiguienteMatriculaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Section header and completion mark for the plate step. LoadData sets it from the input
        /// plate, or the plate command copies it from MatriculaStr.
        /// </summary>
        private string _matriculaTitle;
        public string MatriculaTitle
        {
            get => _matriculaTitle;
            set
            {
                SetProperty(ref _matriculaTitle, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _matriculaExpanded;
        public bool MatriculaExpanded
        {
            get { return _matriculaExpanded; }
            set
            {
                SetProperty(ref _matriculaExpanded, value);

                // Opening a section closes the other four. Setting false touches nothing else, so
                // the chained assignment below cannot recurse: it assigns right to left, and each
                // sibling receives false and stops there.
                if (value)
                {
                    PropietarioExpanded = ConductorPrincipalExpanded = ConductorSecundarioExpanded = CuentasExpanded = false;
                }
            }
        }

        private IMvxAsyncCommand _siguienteMatriculaCommand;
        /// <summary>
        /// Created on first access and then cached, so the RaiseCanExecuteChanged calls from the
        /// setters always reach this one instance.
        /// </summary>
        public IMvxAsyncCommand SiguienteMatriculaCommand => _siguienteMatriculaCommand ?? (_siguienteMatriculaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteMatriculaCommand(), () => CanExecuteSiguienteMatriculaCommand()));

        /// <summary>
        /// The plate is copied into the title before the lookup, so the Continue check sees it even
        /// if the lookup fails. The step-2 analytics event is also sent before the call.
        /// </summary>
        private async Task ExecuteSiguienteMatriculaCommand()
        {
            try
            {
                // IsBusy stays true across the lookup, and finally clears it whether the lookup
                // succeeds, returns null or throws.
                IsBusy = true;
                MatriculaTitle = MatriculaStr;

                RegistrarPropietarioFlat();

                // This resolves the same manager type as the field set in the constructor, which
                // is another instance lookup from the container.
                JaltatixManagers.Seguros.Auto.ISegurosAutoManager jaltatixManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();

                // Only a non-null lookup result updates the vehicle data. Either way, the owner
                // step opens afterwards, so an unknown plate does not block the flow.
                var dgtResponse = await jaltatixManager.GetDatosDgtAutomovil(MatriculaStr);

                // A null response writes nothing, so DatosVehiculo.Matricula stays empty while
                // MatriculaTitle already holds the typed plate.
                if (dgtResponse != null)
                {
                    // Plate and registration date are written together, and only from a successful
                    // lookup.
                    InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.Matricula = MatriculaStr;
                    InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.FechaMatriculacion = dgtResponse.FechaMatriculacion;
                }

                // Reached only when neither the analytics call nor the lookup throws. After an
                // exception the sections stay as they were, so the user can retry the plate.
                PropietarioExpanded = true;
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

        private bool CanExecuteSiguienteMatriculaCommand()
        {
            // Enabled only for a plate in one of the two layouts MatriculaValida accepts. For
            // example, "1234ABC" enables the command and "1234 ABC" does not.
            return !string.IsNullOrEmpty(MatriculaStr) && MatriculaValida(MatriculaStr);
        }

        #endregion

        #region Bindable Properties : Propietario

        /// <summary>
        /// Owner's first name. Like every owner field, a change re-evaluates the owner's next
        /// command and Continue.
        /// </summary>
        private string _nombrePropietario;
        public string NombrePropietario
        {
            get => _nombrePropietario;
            set
            {
                SetProperty(ref _nombrePropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Entered as one string. The owner's next command splits it into Apellido1 and Apellido2.
        /// </summary>
        private string _apellidosPropietario;
        public string ApellidosPropietario
        {
            get => _apellidosPropietario;
            set
            {
                SetProperty(ref _apellidosPropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Street, postcode and town are free text. They count towards enabling the owner's command
        /// only when the owner's address differs from the policyholder's.
        /// </summary>
        private string _NombreViaPropietario;
        public string NombreViaPropietario
        {
            get => _NombreViaPropietario;
            set
            {
                SetProperty(ref _NombreViaPropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _CodigoPostalPropietario;
        public string CodigoPostalPropietario
        {
            get => _CodigoPostalPropietario;
            set
            {
                SetProperty(ref _CodigoPostalPropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Country list from the insurance manager, loaded in LoadData and shared by all three
        /// country pickers. The key of the chosen entry is what gets stored in the simulation.
        /// </summary>
        private IDictionary<string, string> _paises;
        public IDictionary<string, string> Paises
        {
            get => _paises;
            private set => SetProperty(ref _paises, value);
        }

        private string _paisPropietario;
        /// <summary>
        /// The bound value is always the trimmed key of the selected country. The setter only
        /// stores a backing field that the getter never reads, so assigning this property does not
        /// change what it returns.
        /// </summary>
        public string PaisPropietario
        {
            get
            {
                if (PaisPropietarioSeleccionado is not null)
                    return PaisPropietarioSeleccionado.Value.Key.Trim();
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(ref _paisPropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Picker selection for the owner's country. Null means nothing is chosen, which makes
        /// PaisPropietario empty and keeps the separate-address path of the owner's command
        /// disabled.
        /// </summary>
        private KeyValuePair<string, string>? _paisPropietarioSeleccionado;
        public KeyValuePair<string, string>? PaisPropietarioSeleccionado
        {
            get
            {
                return _paisPropietarioSeleccionado;
            }
            set
            {
                SetProperty(ref _paisPropietarioSeleccionado, value);
                // PaisPropietario is computed from this selection, so its change notification has
                // to be raised here explicitly.
                RaisePropertyChanged(nameof(PaisPropietario));
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarPaisPropietarioCommand;
        /// <summary>
        /// The tapped entry goes straight into PaisPropietarioSeleccionado. A default entry with a
        /// null key is rejected by CanExecute.
        /// </summary>
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisPropietarioCommand => _seleccionarPaisPropietarioCommand ?? (_seleccionarPaisPropietarioCommand = new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarPaisPropietarioCommand(key), key => CanExecuteSeleccionarPaisPropietarioCommand(key)));

        private void ExecuteSeleccionarPaisPropietarioCommand(KeyValuePair<string, string> pais)
        {
            PaisPropietarioSeleccionado = pais;
        }

        private bool CanExecuteSeleccionarPaisPropietarioCommand(KeyValuePair<string, string> pais)
        {
            // Disabled for a default KeyValuePair, whose Key is null.
            return pais.Key != null;
        }

        /// <summary>
        /// Map from province code to name, built in LoadData and shared by the three province
        /// pickers. On Android it begins with the hint entry.
        /// </summary>
        private Dictionary<string, string> _provincias;
        public Dictionary<string, string> Provincias
        {
            get => _provincias;
            private set => SetProperty(ref _provincias, value);
        }

        private string _ProvinciaPropietario;
        /// <summary>
        /// Returns the trimmed province name, not the code, and that name is what gets stored in
        /// the simulation.
        /// </summary>
        public string ProvinciaPropietario
        {
            get
            {
                if (ProvinciaPropietarioSeleccionado is not null)
                    return ProvinciaPropietarioSeleccionado.Value.Value.Trim();
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(ref _ProvinciaPropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private KeyValuePair<string, string>? _ProvinciaPropietarioSeleccionado;
        public KeyValuePair<string, string>? ProvinciaPropietarioSeleccionado
        {
            get
            {
                return _ProvinciaPropietarioSeleccionado;
            }
            set
            {
                SetProperty(ref _ProvinciaPropietarioSeleccionado, value);
                // ProvinciaPropietario is derived from this selection, so bindings on it are told
                // here as well.
                RaisePropertyChanged(nameof(ProvinciaPropietario));
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarProvinciaPropietarioCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarProvinciaPropietarioCommand => _seleccionarProvinciaPropietarioCommand ?? (_seleccionarProvinciaPropietarioCommand = new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarProvinciaPropietarioCommand(key), key => CanExecuteSeleccionarProvinciaPropietarioCommand(key)));

        private void ExecuteSeleccionarProvinciaPropietarioCommand(KeyValuePair<string, string> Provincia)
        {
            ProvinciaPropietarioSeleccionado = Provincia;
        }

        private bool CanExecuteSeleccionarProvinciaPropietarioCommand(KeyValuePair<string, string> Provincia)
        {
            return Provincia.Key != null;
        }

        /// <summary>
        /// Owner's town, free text. It is needed only on the separate-address path.
        /// </summary>
        private string _PoblacionPropietario;
        public string PoblacionPropietario
        {
            get => _PoblacionPropietario;
            set
            {
                SetProperty(ref _PoblacionPropietario, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _SiguientePropietarioCommand;
        public IMvxAsyncCommand SiguientePropietarioCommand => _SiguientePropietarioCommand ?? (_SiguientePropietarioCommand = new MvxAsyncCommand(async () => await ExecuteSiguientePropietarioCommand(), () => CanExecuteSiguientePropietarioCommand()));

        private async Task ExecuteSiguientePropietarioCommand()
        {
            try
            {
                // Each "next" command sends the analytics event for the following step first, as
                // in step 3 here, and then stores the data.
                RegistrarConductorPrincipalFlat();

                // The header is set before the data is copied. ContinuarCommand checks only this
                // title, so from this point the owner step counts as confirmed.
                PropietarioTitle = $"{NombrePropietario} {ApellidosPropietario}";

                InputParameter.DatosSeguroAuto.Simulacion.Propietario.Nombre = NombrePropietario;
                // Same surname split as for the policyholder: the first two space-separated parts
                // are used.
                string[] arrApellidos = ApellidosPropietario.Split(' ');
                // For example, "Pérez" gives one part, so the else branch stores it whole in
                // Apellido1. "Pérez  Gil" with two spaces gives ["Pérez", "", "Gil"], so Apellido2
                // becomes empty.
                if (arrApellidos.Count() > 1)
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Apellido1 = arrApellidos[0];
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Apellido2 = arrApellidos[1];
                }
                else
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Apellido1 = ApellidosPropietario;
                }
                // The command is enabled only after a yes/no address choice has been made, so
                // Value is set here.
                if (!(DomicilioPropietarioIgualTomadorSeleccionado.Value))
                {
                    // Separate address: the five owner fields are stored as entered, with the
                    // country as the picker key and the province as the trimmed name.
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Direccion = NombreViaPropietario;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.CodigoPostal = CodigoPostalPropietario;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Pais = PaisPropietario;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Provincia = ProvinciaPropietario;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Poblacion = PoblacionPropietario;
                }
                else
                {
                    // Same address: the values are copied from _direccionTomador at this moment,
                    // so the owner holds its own strings rather than a link to the policyholder.
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Direccion = _direccionTomador.Direccion;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.CodigoPostal = _direccionTomador.CodigoPostal;
                    // The country is taken from the policyholder in the simulation rather than
                    // from _direccionTomador, because the address response that is loaded provides
                    // no country field.
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Pais = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Pais;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Provincia = _direccionTomador.Provincia;
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.Poblacion = _direccionTomador.Localidad;
                }

                // Opening the main driver section also closes the owner section through the
                // accordion rule in the setter.
                ConductorPrincipalExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Two ways to enable the command: "same address as policyholder" needs only name and
        /// surnames, while a separate address also needs street, postcode, country, province and
        /// town. With no choice made, the command stays disabled.
        /// </summary>
        private bool CanExecuteSiguientePropietarioCommand()
        {
            // For example, name "Ana", surnames "Ruiz" and choice true enable the command. Choice
            // false with every address field filled except the town returns false.
            if (!string.IsNullOrEmpty(NombrePropietario) && !string.IsNullOrEmpty(ApellidosPropietario) && DomicilioPropietarioIgualTomadorSeleccionado != null && DomicilioPropietarioIgualTomadorSeleccionado.Value)
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(NombrePropietario) && !string.IsNullOrEmpty(ApellidosPropietario) && DomicilioPropietarioIgualTomadorSeleccionado != null &&
                !(DomicilioPropietarioIgualTomadorSeleccionado.Value) && !string.IsNullOrEmpty(NombreViaPropietario) &&
                !string.IsNullOrEmpty(CodigoPostalPropietario) && !string.IsNullOrEmpty(PaisPropietario) &&
                !string.IsNullOrEmpty(ProvinciaPropietario) && !string.IsNullOrEmpty(PoblacionPropietario))
            {
                return true;
            }
            return false;
        }

        private bool _propietarioExpanded;
        public bool PropietarioExpanded
        {
            get { return _propietarioExpanded; }
            set
            {
                SetProperty(ref _propietarioExpanded, value);

                if (value)
                {
                    MatriculaExpanded = ConductorPrincipalExpanded = ConductorSecundarioExpanded = CuentasExpanded = false;
                }
            }
        }

        /// <summary>
        /// Header for the owner section, "name surnames" once confirmed. While it is empty,
        /// ContinuarCommand stays disabled.
        /// </summary>
        private string _propietarioTitle;
        public string PropietarioTitle
        {
            get => _propietarioTitle;
            set
            {
                SetProperty(ref _propietarioTitle, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Null until the user taps yes or no. While it is null, both paths in the owner's
        /// CanExecute return false.
        /// </summary>
        private bool? _domicilioPropietarioIgualTomadorSeleccionado = null;
        public bool? DomicilioPropietarioIgualTomadorSeleccionado
        {
            get => _domicilioPropietarioIgualTomadorSeleccionado;
            set
            {
                SetProperty(ref _domicilioPropietarioIgualTomadorSeleccionado, value);
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarDomicilioPropietarioIgualTomadorCommand;
        /// <summary>
        /// No CanExecute is given, so both options are always available, and the chosen bool goes
        /// straight into the nullable property.
        /// </summary>
        public IMvxCommand<bool> SeleccionarDomicilioPropietarioIgualTomadorCommand => _seleccionarDomicilioPropietarioIgualTomadorCommand ?? (_seleccionarDomicilioPropietarioIgualTomadorCommand = new MvxCommand<bool>((opcion) => ExecuteSeleccionarDomicilioPropietarioIgualTomadorCommand(opcion)));

        private void ExecuteSeleccionarDomicilioPropietarioIgualTomadorCommand(bool opcion)
        {
            DomicilioPropietarioIgualTomadorSeleccionado = opcion;
        }

        #endregion

        #region Bindable Properties : Conductor Principal

        /// <summary>
        /// The main driver fields mirror the owner fields and feed Conductores.First() when the
        /// main driver's next command runs.
        /// </summary>
        private string _nombreConductorPrincipal;
        public string NombreConductorPrincipal
        {
            get => _nombreConductorPrincipal;
            set
            {
                SetProperty(ref _nombreConductorPrincipal, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _apellidosConductorPrincipal;
        public string ApellidosConductorPrincipal
        {
            get => _apellidosConductorPrincipal;
            set
            {
                SetProperty(ref _apellidosConductorPrincipal, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _NombreViaConductorPrincipal;
        public string NombreViaConductorPrincipal
        {
            get => _NombreViaConductorPrincipal;
            set
            {
                SetProperty(ref _NombreViaConductorPrincipal, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _CodigoPostalConductorPrincipal;
        public string CodigoPostalConductorPrincipal
        {
            get => _CodigoPostalConductorPrincipal;
            set
            {
                SetProperty(ref _CodigoPostalConductorPrincipal, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _paisConductorPrincipal;
        public string PaisConductorPrincipal
        {
            get
            {
                if (PaisConductorPrincipalSeleccionado is not null)
                    return PaisConductorPrincipalSeleccionado.Value.Key.Trim();
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(ref _paisConductorPrincipal, value);
                // This setter refreshes the owner command rather than the main driver one. The
                // main driver command is refreshed through PaisConductorPrincipalSeleccionado
                // instead.
                SiguientePropietarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private KeyValuePair<string, string>? _paisConductorPrincipalSeleccionado;
        public KeyValuePair<string, string>? PaisConductorPrincipalSeleccionado
        {
            get
            {
                return _paisConductorPrincipalSeleccionado;
            }
            set
            {
                SetProperty(ref _paisConductorPrincipalSeleccionado, value);
                RaisePropertyChanged(nameof(PaisConductorPrincipal));
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarPaisConductorPrincipalCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisConductorPrincipalCommand => _seleccionarPaisConductorPrincipalCommand ?? (_seleccionarPaisConductorPrincipalCommand = new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarPaisConductorPrincipalCommand(key), key => CanExecuteSeleccionarPaisConductorPrincipalCommand(key)));

        private void ExecuteSeleccionarPaisConductorPrincipalCommand(KeyValuePair<string, string> pais)
        {
            PaisConductorPrincipalSeleccionado = pais;
        }

        private bool CanExecuteSeleccionarPaisConductorPrincipalCommand(KeyValuePair<string, string> pais)
        {
            return pais.Key != null;
        }

        private string _ProvinciaConductorPrincipal;
        public string ProvinciaConductorPrincipal
        {
            get
            {
                if (ProvinciaConductorPrincipalSeleccionado is not null)
                    return ProvinciaConductorPrincipalSeleccionado.Value.Value.Trim();
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(ref _ProvinciaConductorPrincipal, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private KeyValuePair<string, string>? _ProvinciaConductorPrincipalSeleccionado;
        public KeyValuePair<string, string>? ProvinciaConductorPrincipalSeleccionado
        {
            get
            {
                return _ProvinciaConductorPrincipalSeleccionado;
            }
            set
            {
                SetProperty(ref _ProvinciaConductorPrincipalSeleccionado, value);
                RaisePropertyChanged(nameof(ProvinciaConductorPrincipal));
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarProvinciaConductorPrincipalCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarProvinciaConductorPrincipalCommand => _seleccionarProvinciaConductorPrincipalCommand ?? (_seleccionarProvinciaConductorPrincipalCommand = new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarProvinciaConductorPrincipalCommand(key), key => CanExecuteSeleccionarProvinciaConductorPrincipalCommand(key)));

        private void ExecuteSeleccionarProvinciaConductorPrincipalCommand(KeyValuePair<string, string> Provincia)
        {
            ProvinciaConductorPrincipalSeleccionado = Provincia;
        }

        private bool CanExecuteSeleccionarProvinciaConductorPrincipalCommand(KeyValuePair<string, string> Provincia)
        {
            return Provincia.Key != null;
        }

        private string _PoblacionConductorPrincipal;
        public string PoblacionConductorPrincipal
        {
            get => _PoblacionConductorPrincipal;
            set
            {
                SetProperty(ref _PoblacionConductorPrincipal, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _SiguienteConductorPrincipalCommand;
        public IMvxAsyncCommand SiguienteConductorPrincipalCommand => _SiguienteConductorPrincipalCommand ?? (_SiguienteConductorPrincipalCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteConductorPrincipalCommand(), () => CanExecuteSiguienteConductorPrincipalCommand()));

        private async Task ExecuteSiguienteConductorPrincipalCommand()
        {
            try
            {
                // Sends the step-4 event first, even when the simulation has a single driver and
                // no second-driver section is shown.
                RegistrarConductorSecundarioFlat();

                // As with the owner, Continue treats the main driver step as confirmed once this
                // title is set.
                ConductorPrincipalTitle = $"{NombreConductorPrincipal} {ApellidosConductorPrincipal}";

                // The first entry in Conductores is the main driver. This assumes the simulation
                // comes with at least one driver.
                InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Nombre = NombreConductorPrincipal;
                // Same two-part surname split as for the owner. Each write reaches the entry again
                // through First(), which returns the first driver every time.
                string[] arrApellidos = ApellidosConductorPrincipal.Split(' ');
                if (arrApellidos.Count() > 1)
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Apellido1 = arrApellidos[0];
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Apellido2 = arrApellidos[1];
                }
                else
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Apellido1 = ApellidosConductorPrincipal;
                }
                // Value is read without a null check. The command is enabled only after a choice,
                // and with no choice Nullable.Value would throw InvalidOperationException into the
                // catch below.
                if (!(DomicilioConductorPrincipalIgualTomadorSeleccionado.Value))
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Direccion = NombreViaConductorPrincipal;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().CodigoPostal = CodigoPostalConductorPrincipal;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Pais = PaisConductorPrincipal;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Provincia = ProvinciaConductorPrincipal;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Poblacion = PoblacionConductorPrincipal;
                }
                else
                {
                    // The same-address branch copies the policyholder's address as loaded by
                    // LoadData, exactly as for the owner.
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Direccion = _direccionTomador.Direccion;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().CodigoPostal = _direccionTomador.CodigoPostal;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Pais = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Pais;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Provincia = _direccionTomador.Provincia;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.First().Poblacion = _direccionTomador.Localidad;
                }
                // Without a second driver the flow goes straight to the accounts section, so its
                // "next" step and its analytics event are skipped.
                if (ConductorSecundarioVisible)
                {
                    ConductorSecundarioExpanded = true;
                }
                else
                {
                    CuentasExpanded = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Same two-path rule as the owner's command, applied to the main driver's fields.
        /// </summary>
        private bool CanExecuteSiguienteConductorPrincipalCommand()
        {
            if (!string.IsNullOrEmpty(NombreConductorPrincipal) && !string.IsNullOrEmpty(ApellidosConductorPrincipal) && DomicilioConductorPrincipalIgualTomadorSeleccionado != null && DomicilioConductorPrincipalIgualTomadorSeleccionado.Value)
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(NombreConductorPrincipal) && !string.IsNullOrEmpty(ApellidosConductorPrincipal) && DomicilioConductorPrincipalIgualTomadorSeleccionado != null &&
                !(DomicilioConductorPrincipalIgualTomadorSeleccionado.Value) && !string.IsNullOrEmpty(NombreViaConductorPrincipal) &&
                !string.IsNullOrEmpty(CodigoPostalConductorPrincipal) && !string.IsNullOrEmpty(PaisConductorPrincipal) &&
                !string.IsNullOrEmpty(ProvinciaConductorPrincipal) && !string.IsNullOrEmpty(PoblacionConductorPrincipal))
            {
                return true;
            }
            return false;
        }

        private bool _ConductorPrincipalExpanded;
        public bool ConductorPrincipalExpanded
        {
            get { return _ConductorPrincipalExpanded; }
            set
            {
                SetProperty(ref _ConductorPrincipalExpanded, value);

                if (value)
                {
                    MatriculaExpanded = PropietarioExpanded = ConductorSecundarioExpanded = CuentasExpanded = false;
                }
            }
        }

        /// <summary>
        /// Header for the main driver section. Continue requires it in every case, whether or not a
        /// second driver exists.
        /// </summary>
        private string _ConductorPrincipalTitle;
        public string ConductorPrincipalTitle
        {
            get => _ConductorPrincipalTitle;
            set
            {
                SetProperty(ref _ConductorPrincipalTitle, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Null until a yes or no is tapped, which keeps the main driver's command disabled.
        /// </summary>
        private bool? _domicilioConductorPrincipalIgualTomadorSeleccionado = null;
        public bool? DomicilioConductorPrincipalIgualTomadorSeleccionado
        {
            get => _domicilioConductorPrincipalIgualTomadorSeleccionado;
            set
            {
                SetProperty(ref _domicilioConductorPrincipalIgualTomadorSeleccionado, value);
                SiguienteConductorPrincipalCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarDomicilioConductorPrincipalIgualTomadorCommand;
        public IMvxCommand<bool> SeleccionarDomicilioConductorPrincipalIgualTomadorCommand => _seleccionarDomicilioConductorPrincipalIgualTomadorCommand ?? (_seleccionarDomicilioConductorPrincipalIgualTomadorCommand = new MvxCommand<bool>((opcion) => ExecuteSeleccionarDomicilioConductorPrincipalIgualTomadorCommand(opcion)));

        private void ExecuteSeleccionarDomicilioConductorPrincipalIgualTomadorCommand(bool opcion)
        {
            DomicilioConductorPrincipalIgualTomadorSeleccionado = opcion;
        }

        #endregion

        #region Bindable Properties : Conductor Secundario

        /// <summary>
        /// Set in LoadData from the driver count. When false, the second-driver section is hidden,
        /// Continue ignores its title, and the main driver's command opens the accounts section
        /// instead.
        /// </summary>
        private bool _conductorSecundarioVisible;
        public bool ConductorSecundarioVisible
        {
            get => _conductorSecundarioVisible;
            set
            {
                SetProperty(ref _conductorSecundarioVisible, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _nombreConductorSecundario;
        public string NombreConductorSecundario
        {
            get => _nombreConductorSecundario;
            set
            {
                SetProperty(ref _nombreConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Localized section number for the second driver. It is set only when that section is
        /// visible.
        /// </summary>
        private string _numeroExpandedConductorSecundario;
        public string NumeroExpandedConductorSecundario
        {
            get => _numeroExpandedConductorSecundario;
            set
            {
                SetProperty(ref _numeroExpandedConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _apellidosConductorSecundario;
        public string ApellidosConductorSecundario
        {
            get { return _apellidosConductorSecundario; }
            set
            {
                SetProperty(ref _apellidosConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _NombreViaConductorSecundario;
        public string NombreViaConductorSecundario
        {
            get { return _NombreViaConductorSecundario; }
            set
            {
                SetProperty(ref _NombreViaConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _CodigoPostalConductorSecundario;
        public string CodigoPostalConductorSecundario
        {
            get { return _CodigoPostalConductorSecundario; }
            set
            {
                SetProperty(ref _CodigoPostalConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _PaisConductorSecundario;
        public string PaisConductorSecundario
        {
            get
            {
                if (PaisConductorSecundarioSeleccionado != null)
                    return PaisConductorSecundarioSeleccionado.Value.Key.Trim();
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(ref _PaisConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private KeyValuePair<string, string>? _paisConductorSecundarioSeleccionado;
        public KeyValuePair<string, string>? PaisConductorSecundarioSeleccionado
        {
            get
            {
                return _paisConductorSecundarioSeleccionado;
            }
            set
            {
                SetProperty(ref _paisConductorSecundarioSeleccionado, value);
                RaisePropertyChanged(nameof(PaisConductorSecundario));
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarPaisConductorSecundarioCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisConductorSecundarioCommand => _seleccionarPaisConductorSecundarioCommand ?? (_seleccionarPaisConductorSecundarioCommand = new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarPaisConductorSecundarioCommand(key), key => CanExecuteSeleccionarPaisConductorSecundarioCommand(key)));

        private void ExecuteSeleccionarPaisConductorSecundarioCommand(KeyValuePair<string, string> pais)
        {
            PaisConductorSecundarioSeleccionado = pais;
        }

        private bool CanExecuteSeleccionarPaisConductorSecundarioCommand(KeyValuePair<string, string> pais)
        {
            return pais.Key != null;
        }

        private string _ProvinciaConductorSecundario;
        public string ProvinciaConductorSecundario
        {
            get
            {
                if (ProvinciaConductorSecundarioSeleccionado is not null)
                    return ProvinciaConductorSecundarioSeleccionado.Value.Value.Trim();
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(ref _ProvinciaConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private KeyValuePair<string, string>? _ProvinciaConductorSecundarioSeleccionado;
        public KeyValuePair<string, string>? ProvinciaConductorSecundarioSeleccionado
        {
            get
            {
                return _ProvinciaConductorSecundarioSeleccionado;
            }
            set
            {
                SetProperty(ref _ProvinciaConductorSecundarioSeleccionado, value);
                RaisePropertyChanged(nameof(ProvinciaConductorSecundario));
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarProvinciaConductorSecundarioCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarProvinciaConductorSecundarioCommand => _seleccionarProvinciaConductorSecundarioCommand ?? (_seleccionarProvinciaConductorSecundarioCommand = new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarProvinciaConductorSecundarioCommand(key), key => CanExecuteSeleccionarProvinciaConductorSecundarioCommand(key)));

        private void ExecuteSeleccionarProvinciaConductorSecundarioCommand(KeyValuePair<string, string> Provincia)
        {
            ProvinciaConductorSecundarioSeleccionado = Provincia;
        }

        private bool CanExecuteSeleccionarProvinciaConductorSecundarioCommand(KeyValuePair<string, string> Provincia)
        {
            return Provincia.Key != null;
        }

        private string _PoblacionConductorSecundario;
        public string PoblacionConductorSecundario
        {
            get { return _PoblacionConductorSecundario; }
            set
            {
                SetProperty(ref _PoblacionConductorSecundario, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _SiguienteConductorSecundarioCommand;
        public IMvxAsyncCommand SiguienteConductorSecundarioCommand => _SiguienteConductorSecundarioCommand ?? (_SiguienteConductorSecundarioCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteConductorSecundarioCommand(), () => CanExecuteSiguienteConductorSecundarioCommand()));

        /// <summary>
        /// Sends the step-5 (charge account) event before storing the second driver's data.
        /// </summary>
        private async Task ExecuteSiguienteConductorSecundarioCommand()
        {
            try
            {
                RegistrarCuentaCargoFlat();

                ConductorSecundarioTitle = $"{NombreConductorSecundario} {ApellidosConductorSecundario}";

                // The second driver is the entry at index 1. This step is reachable only when
                // ConductorSecundarioVisible is set, which requires more than one driver.
                InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Nombre = NombreConductorSecundario;
                string[] arrApellidos = ApellidosConductorSecundario.Split(' ');
                if (arrApellidos.Count() > 1)
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Apellido1 = arrApellidos[0];
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Apellido2 = arrApellidos[1];
                }
                else
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Apellido1 = ApellidosConductorSecundario;
                }
                // The same null-choice reasoning as for the main driver applies to this Value
                // read.
                if (!(DomicilioConductorSecundarioIgualTomadorSeleccionado.Value))
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Direccion = NombreViaConductorSecundario;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).CodigoPostal = CodigoPostalConductorSecundario;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Pais = PaisConductorSecundario;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Provincia = ProvinciaConductorSecundario;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Poblacion = PoblacionConductorSecundario;
                }
                else
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Direccion = _direccionTomador.Direccion;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).CodigoPostal = _direccionTomador.CodigoPostal;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Pais = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Pais;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Provincia = _direccionTomador.Provincia;
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores.ElementAt(1).Poblacion = _direccionTomador.Localidad;
                }

                // Opening the accounts section closes the second-driver section.
                CuentasExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Same two-path rule, applied to the second driver's fields.
        /// </summary>
        private bool CanExecuteSiguienteConductorSecundarioCommand()
        {
            if (!string.IsNullOrEmpty(NombreConductorSecundario) && !string.IsNullOrEmpty(ApellidosConductorSecundario) && DomicilioConductorSecundarioIgualTomadorSeleccionado != null && DomicilioConductorSecundarioIgualTomadorSeleccionado.Value)
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(NombreConductorSecundario) && !string.IsNullOrEmpty(ApellidosConductorSecundario) && DomicilioConductorSecundarioIgualTomadorSeleccionado != null &&
                !(DomicilioConductorSecundarioIgualTomadorSeleccionado.Value) && !string.IsNullOrEmpty(NombreViaConductorSecundario) &&
                !string.IsNullOrEmpty(CodigoPostalConductorSecundario) && !string.IsNullOrEmpty(PaisConductorSecundario) &&
                !string.IsNullOrEmpty(ProvinciaConductorSecundario) && !string.IsNullOrEmpty(PoblacionConductorSecundario))
            {
                return true;
            }
            return false;
        }

        private bool _ConductorSecundarioExpanded;
        public bool ConductorSecundarioExpanded
        {
            get { return _ConductorSecundarioExpanded; }
            set
            {
                SetProperty(ref _ConductorSecundarioExpanded, value);

                if (value)
                {
                    MatriculaExpanded = PropietarioExpanded = ConductorPrincipalExpanded = CuentasExpanded = false;
                }
            }
        }

        private string _ConductorSecundarioTitle;
        public string ConductorSecundarioTitle
        {
            get => _ConductorSecundarioTitle;
            set
            {
                SetProperty(ref _ConductorSecundarioTitle, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Always enabled, like the other yes/no address commands.
        /// </summary>
        private IMvxCommand<bool> _seleccionarDomicilioConductorSecundarioIgualTomadorCommand;
        public IMvxCommand<bool> SeleccionarDomicilioConductorSecundarioIgualTomadorCommand
        {
            get { return _seleccionarDomicilioConductorSecundarioIgualTomadorCommand ?? (_seleccionarDomicilioConductorSecundarioIgualTomadorCommand = new MvxCommand<bool>((opcion) => ExecuteSeleccionarDomicilioConductorSecundarioIgualTomadorCommand(opcion))); }
        }

        private void ExecuteSeleccionarDomicilioConductorSecundarioIgualTomadorCommand(bool opcion)
        {
            DomicilioConductorSecundarioIgualTomadorSeleccionado = opcion;
        }

        private bool? _domicilioConductorSecundarioIgualTomadorSeleccionado = null;
        public bool? DomicilioConductorSecundarioIgualTomadorSeleccionado
        {
            get
            {
                return _domicilioConductorSecundarioIgualTomadorSeleccionado;
            }
            set
            {
                SetProperty(ref _domicilioConductorSecundarioIgualTomadorSeleccionado, value);
                SiguienteConductorSecundarioCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Bindable Properties : Cuentas

        /// <summary>
        /// Accounts offered for the charge. This stays null until LoadCuentas finds at least one
        /// account.
        /// </summary>
        private List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set
            {
                this.SetProperty(ref cuentas, value);
            }
        }

        /// <summary>
        /// Selected charge account. Continue requires it, and its number goes into the simulation
        /// request while its IBAN and alias go into the data passed on.
        /// </summary>
        private CuentaItemViewModel cuentaSeleccionada = null;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                this.SetProperty(ref cuentaSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        /// <summary>
        /// The parameter is the tapped row. CanExecute ignores it and checks only that accounts
        /// exist.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (CuentaItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand()));

        /// <summary>
        /// Clears the previous selection before marking the new one, so exactly one account shows
        /// as selected. It then toggles the section open or closed.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // For example, with three accounts and the second selected, tapping the third
                // clears all three, marks the third and sets CuentaSeleccionada to it, which
                // refreshes Continue.
                foreach (var i in Cuentas)
                    i.IsSelected = false;
                // A null parameter throws here after every account has been cleared, so none is
                // marked and the error handler takes over.
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                // This toggles rather than opens. Tapping an account while the list is open closes
                // it, and if the section were closed the tap would open it and close the others.
                CuentasExpanded = !CuentasExpanded;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// The parameter is ignored. Selection is enabled as soon as any account has been loaded.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        /// <summary>
        /// Localized number for the accounts header: the fourth section with one driver, the fifth
        /// with two.
        /// </summary>
        private string _numeroExpandedCuentas;
        public string NumeroExpandedCuentas
        {
            get => _numeroExpandedCuentas;
            set
            {
                SetProperty(ref _numeroExpandedCuentas, value);
            }
        }

        /// <summary>
        /// Only accounts that are both operable and consultable are passed on, and the manager then
        /// keeps current accounts only. If no accounts come back, Cuentas stays null and account
        /// selection stays disabled.
        /// </summary>
        private async Task LoadCuentas()
        {
            // Resolved per call from the container. Only this method uses the accounts manager.
            ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

            // A null result and an empty list both leave Cuentas as it was.
            var cuentas = await cuentasManager.GetMisCuentas();

            if (cuentas != null && cuentas.Any())
            {
                Cuentas = cuentasManager.MappingSoloCuentasCorrientes(
                                                                      cuentas.Where(c => c.EsOperable && c.EsConsultable)
                                                                      .ToList());
            }
        }

        private bool _CuentasExpanded;
        public bool CuentasExpanded
        {
            get { return _CuentasExpanded; }
            set
            {
                SetProperty(ref _CuentasExpanded, value);

                if (value)
                {
                    MatriculaExpanded = ConductorPrincipalExpanded = ConductorSecundarioExpanded = PropietarioExpanded = false;
                }
            }
        }

        #endregion

        #region Bindable Properties : Continuar

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // IsBusy covers both the simulation call and the navigation, and finally clears it
                // on success or failure.
                IsBusy = true;

                // CuentaSeleccionada is dereferenced without a null check.
                // CanExecuteContinuarCommand requires a selected account, so this relies on the
                // command being enabled only in that state.
                SimularOperacionSeguroAutomovilRequest request = new SimularOperacionSeguroAutomovilRequest()
                {
                    IdOperacion = InputParameter?.DatosSeguroAuto?.IdOperacionSimulacionGuardada,
                    CuentaCargo = CuentaSeleccionada.NumCuenta,
                    NombreCreador = App.Usuario.NombreCompleto
                };

                // IdOperacion is the saved-simulation id and NombreCreador is the logged-in user's
                // full name. A null response would throw at the next line and reach the error
                // handler, so no navigation would happen.
                SimularOperacionSeguroAutomovilResponse operacionSimulacionResponse = await _segurosAutoManager.SimularOperacionSeguroAutomovil(request);

                // The id returned by the simulation replaces the saved-simulation id as the
                // operation the detail screen works with. IBAN and alias are stored so the summary
                // can display the account.
                InputParameter.DatosSeguroAuto.IdOperacionFirma = operacionSimulacionResponse.IdOperacion;
                InputParameter.DatosSeguroAuto.NumeroCuenta = CuentaSeleccionada.Iban;
                InputParameter.DatosSeguroAuto.NombreCuenta = CuentaSeleccionada.Alias;

                // The arguments carry the DatosSeguroAuto object from the input, now holding
                // everything this screen wrote, plus _flat for the next screen's analytics.
                ContratacionSeguroAutoDetalleViewModelArgs args = new ContratacionSeguroAutoDetalleViewModelArgs()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    Flat = _flat
                };

                // Navigation happens inside the try block. A failure while navigating is therefore
                // reported through HandleTalvotixError, just like a failed simulation.
                await _navigationService.Navigate<ContratacionSeguroAutoDetalleViewModel, ContratacionSeguroAutoDetalleViewModelArgs>(args);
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

        private bool CanExecuteContinuarCommand()
        {
            // For example, with one driver, a plate in the input, owner and main driver confirmed
            // and an account chosen, both flags stay true and the result is true. With no plate in
            // the input and the plate command never run, MatriculaTitle is empty and the result is
            // false.
            bool validarMatricula = true;
            bool validarConductorSecundario = true;
            // Steps count as completed through their titles. PropietarioTitle and
            // ConductorPrincipalTitle are only set by their "next" commands, so the summary cannot
            // be reached until each step has been confirmed, even if the fields are already filled
            // in.
            bool validarPropietarioConductoPrincipalYPago = !string.IsNullOrEmpty(PropietarioTitle) && !string.IsNullOrEmpty(ConductorPrincipalTitle) && CuentaSeleccionada != null;

            // The second driver step counts only when the simulation has more than one driver.
            // Otherwise validarConductorSecundario stays true.
            if (ConductorSecundarioVisible)
                validarConductorSecundario = !string.IsNullOrEmpty(ConductorSecundarioTitle);

            // The plate is checked only when the simulation arrived without one. A plate that came
            // with the input is accepted as it is and never goes through MatriculaValida.
            if (MatriculaVacia)
                validarMatricula = !string.IsNullOrEmpty(MatriculaTitle) && MatriculaValida(MatriculaTitle);

            return validarMatricula && validarConductorSecundario && validarPropietarioConductoPrincipalYPago;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The manager is resolved from the container when the view model is created, before
        /// Initialize runs.
        /// </summary>
        public ContratacionSeguroAutoViewModel()
        {
            _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
        }

        /// <summary>
        /// The base initialisation runs first so InputParameter is available. Any failure while
        /// loading data or accounts is passed to HandleTalvotixError with true, unlike the per-step
        /// handlers, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                //PROCESS TERM
                if (InputParameter?.Flat != null)
                {
                    // ProcessTerm holds the driver count as text, for example "2" for two drivers.
                    // If the driver list is null, the interpolation produces an empty string.
                    InputParameter.Flat.ProcessTerm = $"{InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count()}";
                    // ProductCode is the saved-simulation id as text, or "" when that id is null.
                    InputParameter.Flat.ProductCode = $"{InputParameter?.DatosSeguroAuto?.IdOperacionSimulacionGuardada}";
                    // ProductName falls back to "" when InputParameter or DatosSeguroAuto is null.
                    InputParameter.Flat.ProductName = InputParameter?.DatosSeguroAuto?.Modalidad.Nombre ?? "";
                    // When the caller supplied analytics properties, they are updated in place and
                    // shared with this screen. Otherwise a fresh set is built that is local to
                    // this view model.
                    _flat = InputParameter.Flat;
                }
                else
                {
                    // The local set carries only term, code and name. Every other analytics field
                    // keeps its default.
                    _flat = new PropiedadesFlat()
                    {
                        ProcessTerm = $"{InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count()}",
                        ProductCode = $"{InputParameter?.DatosSeguroAuto?.IdOperacionSimulacionGuardada}",
                        ProductName = InputParameter?.DatosSeguroAuto?.Modalidad.Nombre ?? "",
                    };
                }

                // The step-1 event is sent before LoadData runs, so it is recorded even if loading
                // fails afterwards.
                RegistrarMatriculaFlat();

                // LoadData and LoadCuentas run in sequence, so a failure in LoadData skips the
                // accounts load entirely.
                await LoadData();

                await LoadCuentas();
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

        private async Task LoadData()
        {
            //VISIBILIDAD CONDUCTORES
            ConductorSecundarioVisible = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count() > 1;

            //NUMEROS DE EXPANDED CUENTAS Y VISIBILIDAD CONDUCTOR 2
            if (!ConductorSecundarioVisible)
            {
                // Section numbers shift with visibility: accounts is the fourth section without a
                // second driver and the fifth with one.
                NumeroExpandedCuentas = string.Format(GetLocalizedText("Cuatro"));
            }
            else
            {
                NumeroExpandedConductorSecundario = string.Format(GetLocalizedText("Cuatro"));
                NumeroExpandedCuentas = string.Format(GetLocalizedText("Cinco"));
            }

            //VISIBILIDAD DE COMPONENTES Y TITULOS, QUE TITULOS SE IMPRIMIRAN CASO DE TENER MATRICULA VACIA O NO
            MatriculaVacia = string.IsNullOrEmpty(InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.Matricula);
            // Only one section opens at start: the plate section when the input has no plate,
            // otherwise the owner section, with the input plate shown as the plate header.
            if (MatriculaVacia)
            {
                MatriculaExpanded = true;
            }
            else
            {
                MatriculaTitle = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.Matricula;
                PropietarioExpanded = true;
            }

            IUsuarioManager usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();

            // The two user calls run one after the other. A null from either throws at its first
            // use below, and Initialize reports it through the error handler.
            _direccionTomador = await usuarioManager.ObtenerDatosDomicilio();
            _datosTomador = await usuarioManager.GetDatosUsuario();

            // The policyholder's own address is copied into the simulation here. The "same address
            // as policyholder" options later reuse _direccionTomador, so this must have loaded
            // before those commands run.
            InputParameter.DatosSeguroAuto.Simulacion.Tomador.Direccion = _direccionTomador.Direccion;
            InputParameter.DatosSeguroAuto.Simulacion.Tomador.CodigoPostal = _direccionTomador.CodigoPostal;
            InputParameter.DatosSeguroAuto.Simulacion.Tomador.Provincia = _direccionTomador.Provincia;
            InputParameter.DatosSeguroAuto.Simulacion.Tomador.Poblacion = _direccionTomador.Localidad;
            // Only the first name, address fields and surnames of the policyholder are written.
            // Tomador.Pais keeps the value the input had, and the same-address branches copy that
            // value.
            InputParameter.DatosSeguroAuto.Simulacion.Tomador.Nombre = _datosTomador.DatosContacto.Nombre;

            // A simulation without a current policy gets one marked as having no insurer, so that
            // PolizaVigor is never null downstream.
            if (InputParameter.DatosSeguroAuto.Simulacion.PolizaVigor == null)
            {
                InputParameter.DatosSeguroAuto.Simulacion.PolizaVigor = new PolizaVigor()
                {
                    TipoAseguradora = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion.TipoAseguradora.Indefinido
                };
            }
            // Surnames are split on single spaces into the first two parts only. For example
            // "García López Ruiz" gives García / López, and the third part is dropped. A single
            // surname goes whole into Apellido1, and Apellido2 is left untouched.
            string[] arrApellidos = _datosTomador.DatosContacto.Apellidos.Split(' ');
            if (arrApellidos.Count() > 1)
            {
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.Apellido1 = arrApellidos[0];
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.Apellido2 = arrApellidos[1];
            }
            else
            {
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.Apellido1 = _datosTomador.DatosContacto.Apellidos;
            }

            // Countries and master data come from the insurance manager, and a failure in either
            // reaches the Initialize error handler.
            Paises = await _segurosAutoManager.GetPaises();

            GetDatosMaestrosAutomovilResponse datosMaestrosResponse = await _segurosAutoManager.GetDatosMaestrosAutomovil();

            Dictionary<string, string> provincias = new();
            // On Android a placeholder entry is added as the first province so the picker shows a
            // hint. Its key must not clash with any real province code, because Dictionary.Add
            // throws on duplicate keys. A duplicated code in the master data would throw in the
            // same way.
            if (App.IsAndroid())
            {
                provincias.Add("AAA", GetLocalizedText("ProvinciaHint"));
            }

            // The master data is expected to contain provinces. A null list would make this loop
            // throw, and the whole initialisation would then go to error handling.
            foreach (var provincia in datosMaestrosResponse.Provincias)
            {
                provincias.Add(provincia.CodigoProvincia, provincia.NombreProvincia);
            }

            // Assigned once the map is complete, so bindings see a single change rather than a
            // growing list.
            Provincias = provincias;
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// This screen supplies no data layer through the base hook. Its events are sent directly
        /// by the Registrar methods.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Accepts either the older plate layout (one or two letters, four digits, zero to two
        /// trailing letters) or the current one (four digits, three letters), in either letter
        /// case. For example "1234ABC" and "M1234AB" match, while "1234AB" or "1234 ABC" do not,
        /// because both patterns are anchored and allow no spaces. A null or empty plate returns
        /// false without building the regex.
        /// </summary>
        private bool MatriculaValida(string matricula)
        {
            bool matriculaValida = false;

            if (!string.IsNullOrEmpty(matricula))
            {
                //Regex para matrícula antigua: de 1 o 2 letras, 4 dígitos y de 0 a 2 letras
                string regexViejaMatricula = @"^([A-Za-z]{1,2})(\d{4})([A-Za-z]{0,2})$";

                //Regex para matrícula actual: 4 dígitos y 3 letras
                string regexActualMatricula = @"^(\d{4})([A-Za-z]{3})$";

                // Each alternative keeps its own anchors, so the joined pattern matches the whole
                // string against one layout or the other, never a mix of the two.
                Regex regex = new Regex($"{regexViejaMatricula}|{regexActualMatricula}");

                // Because of the anchors, IsMatch tests the whole string. For example, "AB1234C"
                // matches the older layout and "1234abcd" matches neither.
                matriculaValida = regex.IsMatch(matricula);
            }
            return matriculaValida;
        }

        /// <summary>
        /// Analytics event for step 1 (plate). The other Registrar methods differ only in
        /// subsection, step number, status and event number. Step 1 alone is marked "iniciado";
        /// every later step is "en curso".
        /// </summary>
        public void RegistrarMatriculaFlat()
        {
            // A new builder is used for each event, so nothing carries over from one step to the
            // next.
            DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder.WithSubsections("seguros", "seguro de auto", "1 matricula del coche", "", "", "");
            // Name, code, transaction id and origin come from InputParameter.Flat, so they are
            // null when the caller passed no Flat, while the term still comes from _flat.
            dataLayerBuilder.WithProductName(InputParameter.Flat?.ProductName);
            dataLayerBuilder.WithProductType("seguros");
            dataLayerBuilder.WithProductArea("particulares");
            dataLayerBuilder.WithProductCode(InputParameter.Flat?.ProductCode);
            dataLayerBuilder.WithTransactionID(InputParameter.Flat?.TransactionId);
            dataLayerBuilder.WithProcessStep("1");
            dataLayerBuilder.WithProcessType("contratacion");
            dataLayerBuilder.WithProcessName("contratacion seguro de auto");
            dataLayerBuilder.WithProcessStatus("iniciado");
            // PreferenciasNuevaPoliza is dereferenced without a null check, even though the parts
            // of the chain before it are null-checked.
            dataLayerBuilder.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}");
            // The term comes from _flat, which Initialize sets before the first event is recorded.
            dataLayerBuilder.WithProcessTerm(_flat?.ProcessTerm);
            dataLayerBuilder.WithProcessOrigin(InputParameter.Flat?.ProcessOrigin);
            // The event number equals the step number, 1 here.
            dataLayerBuilder.WithEvent(1, InputParameter.Flat?.TransactionId);
            // TrackState receives the built data layer directly, and GenerarDataLayer is not
            // involved.
            TrackState(dataLayerBuilder.Build());
        }

        /// <summary>
        /// Only the plate command calls this. When the input already has a plate, this event is
        /// never sent, and the recorded steps go from 1 straight to 3.
        /// </summary>
        public void RegistrarPropietarioFlat()
        {
            DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder.WithSubsections("seguros", "seguro de auto", "2 propietario", "", "", "");
            dataLayerBuilder.WithProductName(InputParameter.Flat?.ProductName);
            dataLayerBuilder.WithProductType("seguros");
            dataLayerBuilder.WithProductArea("particulares");
            dataLayerBuilder.WithProductCode(InputParameter.Flat?.ProductCode);
            dataLayerBuilder.WithTransactionID(InputParameter.Flat?.TransactionId);
            dataLayerBuilder.WithProcessStep("2");
            dataLayerBuilder.WithProcessType("contratacion");
            dataLayerBuilder.WithProcessName("contratacion seguro de auto");
            dataLayerBuilder.WithProcessStatus("en curso");
            dataLayerBuilder.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}");
            dataLayerBuilder.WithProcessTerm(_flat?.ProcessTerm);
            dataLayerBuilder.WithProcessOrigin(InputParameter.Flat?.ProcessOrigin);
            dataLayerBuilder.WithEvent(2, InputParameter.Flat?.TransactionId);
            TrackState(dataLayerBuilder.Build());
        }

        /// <summary>
        /// Called by the owner's next command before the owner data is stored.
        /// </summary>
        public void RegistrarConductorPrincipalFlat()
        {
            DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder.WithSubsections("seguros", "seguro de auto", "3 conductor principal", "", "", "");
            dataLayerBuilder.WithProductName(InputParameter.Flat?.ProductName);
            dataLayerBuilder.WithProductType("seguros");
            dataLayerBuilder.WithProductArea("particulares");
            dataLayerBuilder.WithProductCode(InputParameter.Flat?.ProductCode);
            dataLayerBuilder.WithTransactionID(InputParameter.Flat?.TransactionId);
            dataLayerBuilder.WithProcessStep("3");
            dataLayerBuilder.WithProcessType("contratacion");
            dataLayerBuilder.WithProcessName("contratacion seguro de auto");
            dataLayerBuilder.WithProcessStatus("en curso");
            dataLayerBuilder.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}");
            dataLayerBuilder.WithProcessTerm(_flat?.ProcessTerm);
            dataLayerBuilder.WithProcessOrigin(InputParameter.Flat?.ProcessOrigin);
            dataLayerBuilder.WithEvent(3, InputParameter.Flat?.TransactionId);
            TrackState(dataLayerBuilder.Build());
        }
        /// <summary>
        /// Its only caller is the main driver's next command, which calls it whatever the driver
        /// count.
        /// </summary>
        public void RegistrarConductorSecundarioFlat()
        {
            DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder.WithSubsections("seguros", "seguro de auto", "4 conductor secundario", "", "", "");
            dataLayerBuilder.WithProductName(InputParameter.Flat?.ProductName);
            dataLayerBuilder.WithProductType("seguros");
            dataLayerBuilder.WithProductArea("particulares");
            dataLayerBuilder.WithProductCode(InputParameter.Flat?.ProductCode);
            dataLayerBuilder.WithTransactionID(InputParameter.Flat?.TransactionId);
            dataLayerBuilder.WithProcessStep("4");
            dataLayerBuilder.WithProcessType("contratacion");
            dataLayerBuilder.WithProcessName("contratacion seguro de auto");
            dataLayerBuilder.WithProcessStatus("en curso");
            dataLayerBuilder.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}");
            dataLayerBuilder.WithProcessTerm(_flat?.ProcessTerm);
            dataLayerBuilder.WithProcessOrigin(InputParameter.Flat?.ProcessOrigin);
            dataLayerBuilder.WithEvent(4, InputParameter.Flat?.TransactionId);
            TrackState(dataLayerBuilder.Build());
        }
        /// <summary>
        /// Called only from the second driver's next command, as step 5 and event 5.
        /// </summary>
        public void RegistrarCuentaCargoFlat()
        {
            DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
            dataLayerBuilder.WithSubsections("seguros", "seguro de auto", "5 cuenta cargo", "", "", "");
            dataLayerBuilder.WithProductName(InputParameter.Flat?.ProductName);
            dataLayerBuilder.WithProductType("seguros");
            dataLayerBuilder.WithProductArea("particulares");
            dataLayerBuilder.WithProductCode(InputParameter.Flat?.ProductCode);
            dataLayerBuilder.WithTransactionID(InputParameter.Flat?.TransactionId);
            dataLayerBuilder.WithProcessStep("5");
            dataLayerBuilder.WithProcessType("contratacion");
            dataLayerBuilder.WithProcessName("contratacion seguro de auto");
            dataLayerBuilder.WithProcessStatus("en curso");
            dataLayerBuilder.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}");
            dataLayerBuilder.WithProcessTerm(_flat?.ProcessTerm);
            dataLayerBuilder.WithProcessOrigin(InputParameter.Flat?.ProcessOrigin);
            dataLayerBuilder.WithEvent(5, InputParameter.Flat?.TransactionId);
            TrackState(dataLayerBuilder.Build());
        }

        #endregion

    }
}
