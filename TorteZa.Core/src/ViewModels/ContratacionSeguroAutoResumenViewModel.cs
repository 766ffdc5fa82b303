/*
 * Builds the read-only summary screen at the end of the car-insurance contracting wizard.
 * Initialize calls LoadData, which fetches licence types and countries from the insurance manager
 * in parallel. LoadData then turns the wizard's input parameter into bindable strings for the
 * vehicle, the owner, the first and second driver, the account and the policy. Almost every string
 * comes from a localized template filled by string.Format, so the template supplies the label and
 * the data fills its placeholders. Once the fields are filled, RegistrarResumenFlat sends the
 * analytics state. The one command closes the whole wizard through a presentation hint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Session;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose input is ContratacionSeguroAutoResumenViewModelArgs; every displayed field
    /// is derived from that InputParameter, plus the two lookups from the manager.
    /// </summary>
    public class ContratacionSeguroAutoResumenViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoResumenViewModelArgs>
    {
        /// <summary>
        /// Set once in the constructor and used only by LoadData for the licence-type and country
        /// lookups.
        /// </summary>
        protected readonly ISegurosAutoManager _segurosAutoManager;
        /// <summary>
        /// Overridden to true so the base wizard view model treats this summary step as a
        /// non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public ContratacionSeguroAutoResumenViewModel()
        {
            // Resolved through the MvvmCross IoC provider at construction, so ISegurosAutoManager
            // must already be registered when this view model is created.
            _segurosAutoManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
        }

        /// <summary>
        /// Fills the screen and sends the summary analytics event. A thrown exception is passed to
        /// HandleTalvotixError with its flag set to true, and IsBusy is always reset.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // LoadData is awaited, so IsBusy stays set and the analytics event is sent only
                // after the fields are filled in.
                await LoadData();
                RegistrarResumenFlat();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadData()
        {
            // Both calls start before any await, so the two requests overlap. If either one
            // faults, WhenAll rethrows, LoadData stops before any field is set, and the catch in
            // Initialize handles the error.
            var getTiposCarnet = _segurosAutoManager.GetTiposCarnet();
            var getPaises = _segurosAutoManager.GetPaises();

            await Task.WhenAll(getTiposCarnet, getPaises);

            // Both tasks have completed by this point, so these awaits only read their results.
            var paises = await getPaises;
            var tiposCarnet = await getTiposCarnet;

            // In a custom format the '/' is replaced by the current culture's date separator. In a
            // culture that uses '.', the Replace removes the separators altogether, and
            // "dd/MM/yyyy" yields eight digits.
            Fecha = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper();

            // If any link in this chain is null, the whole vehicle block is skipped and those
            // fields keep their string.Empty initial values.
            var DatosVehiculo = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo;

            if (DatosVehiculo is not null)
            {
                var matricula = DatosVehiculo.Matricula;

                // A missing or empty plate is shown with the localized "SinMatricular" text
                // instead, so the Matricula template always gets an argument.
                if (string.IsNullOrEmpty(matricula))
                    matricula = GetLocalizedText("SinMatricular");

                // The template key is the property name through nameof, so renaming one of these
                // properties also changes the resource key it looks up. A null argument is
                // formatted by string.Format as an empty string.
                Marca = string.Format(GetLocalizedText(nameof(Marca)), DatosVehiculo?.Marca);
                Modelo = string.Format(GetLocalizedText(nameof(Modelo)), DatosVehiculo?.Modelo);
                // This field uses the key "Version", not its property name, and is filled with
                // CodigoVehiculo.
                VersionModelo = string.Format(GetLocalizedText("Version"), DatosVehiculo?.CodigoVehiculo);
                Matricula = string.Format(GetLocalizedText(nameof(Matricula)), matricula);
                // The registration date goes through the same dd/MM/yyyy formatting and dot
                // removal, then is lowercased.
                FechaMatriculacion = string.Format(GetLocalizedText(nameof(FechaMatriculacion)), DatosVehiculo?.FechaMatriculacion.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                // Comparing with == true makes a null result behave like false. A trailer flag of
                // true shows "Si", while false or a missing value shows "No"; these two words are
                // fixed strings, not localized.
                Remolque = string.Format(GetLocalizedText(nameof(Remolque)), DatosVehiculo?.TieneRemolque == true ? "Si" : "No");
            }

            // Propietario is true only when owner data exists, and only then are the owner fields
            // below filled.
            var DatosPropietario = InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario;
            Propietario = DatosPropietario is not null;

            if (Propietario)
            {
                // If paises is null the country text is empty. Otherwise the first entry whose Key
                // equals the owner's Pais supplies its Value as the displayed country name.
                PaisPropietarioStr = paises is null ? string.Empty : paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario?.Pais).FirstOrDefault().Value;

                // Nombre and Apellido1 are passed as the first and second format arguments of the
                // "Nombre" template.
                NombrePropietario = string.Format(GetLocalizedText("Nombre"), DatosPropietario?.Nombre, DatosPropietario?.Apellido1);
                DocumentoPropietario = string.Format(GetLocalizedText("NIFNIE"), DatosPropietario?.Nif);
                FechaNacimientoPropietario = string.Format(GetLocalizedText("FechaNacimiento"), DatosPropietario?.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                // PaisPropietarioStr keeps the raw country name, and PaisPropietario wraps it in
                // the "PaisOrigen" template; both are bindable.
                PaisPropietario = string.Format(GetLocalizedText("PaisOrigen"), PaisPropietarioStr);

                // TipoCarnet is converted to a string to match the dictionary's keys. If
                // tiposCarnet is null or has no such key, TipoCarnetPropietario is not assigned
                // and keeps its previous value, which starts as empty. DatosPropietario cannot be
                // null here because Propietario was checked.
                if (tiposCarnet != null && tiposCarnet.ContainsKey(DatosPropietario.TipoCarnet.ToString()))
                    TipoCarnetPropietario = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[DatosPropietario.TipoCarnet.ToString()]);

                FechaCarnetPropietario = string.Format(GetLocalizedText("FechaCarnet"), DatosPropietario?.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionPropietario = string.Format(GetLocalizedText("Direccion"), DatosPropietario?.Direccion);
                CPPropietario = string.Format(GetLocalizedText("CodigoPostal"), DatosPropietario?.CodigoPostal);
                ProvinciaPropietario = string.Format(GetLocalizedText("Provincia"), DatosPropietario?.Provincia);
                PoblacionPropietario = string.Format(GetLocalizedText("Poblacion"), DatosPropietario?.Poblacion);

            }
            // A null chain gives null and sets ConductorPrincipal to false. An empty driver list
            // makes First throw, which ends LoadData and reaches the catch in Initialize.
            var conductorPrincipal = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.First();
            ConductorPrincipal = conductorPrincipal is not null;

            if (ConductorPrincipal)
            {
                // The country is looked up again from InputParameter with FirstOrDefault, which
                // picks the same driver as conductorPrincipal. It uses the same null and
                // first-match rule as the owner's country.
                PaisConductorPrincipalStr = paises is null ? string.Empty : paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.FirstOrDefault()?.Pais).FirstOrDefault().Value;

                NombreConductorPrincipal = string.Format(GetLocalizedText("Nombre"), conductorPrincipal?.Nombre, conductorPrincipal?.Apellido1);
                DocumentoConductorPrincipal = string.Format(GetLocalizedText("NIFNIE"), conductorPrincipal?.Nif);
                FechaNacimientoConductorPrincipal = string.Format(GetLocalizedText("FechaNacimiento"), conductorPrincipal?.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisConductorPrincipal = string.Format(GetLocalizedText("PaisOrigen"), PaisConductorPrincipalStr);

                // This follows the same key rule as the owner's licence type: the field is only
                // assigned when the stringified TipoCarnet is a key of tiposCarnet.
                if (tiposCarnet != null && tiposCarnet.ContainsKey(conductorPrincipal.TipoCarnet.ToString()))
                    TipoCarnetConductorPrincipal = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[conductorPrincipal.TipoCarnet.ToString()]);

                FechaCarnetConductorPrincipal = string.Format(GetLocalizedText("FechaCarnet"), conductorPrincipal?.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionConductorPrincipal = string.Format(GetLocalizedText("Direccion"), conductorPrincipal?.Direccion);
                CPConductorPrincipal = string.Format(GetLocalizedText("CodigoPostal"), conductorPrincipal?.CodigoPostal);
                ProvinciaConductorPrincipal = string.Format(GetLocalizedText("Provincia"), conductorPrincipal?.Provincia);
                PoblacionConductorPrincipal = string.Format(GetLocalizedText("Poblacion"), conductorPrincipal?.Poblacion);
            }

            // A null chain makes the lifted comparison null > 1, which is false. Two or more
            // drivers give true, while one driver gives false and skips the block.
            ConductorSecundario = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count() > 1;

            if (ConductorSecundario)
            {
                // ElementAt(1) is the second driver, counting from zero; it exists because of the
                // count check above.
                PaisConductorSecundarioStr = paises is null ? string.Empty : paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1).Pais).FirstOrDefault().Value;
                var conductorSecundario = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1);

                NombreConductorSecundario = string.Format(GetLocalizedText("Nombre"), conductorSecundario?.Nombre, conductorSecundario?.Apellido1);
                DocumentoConductorSecundario = string.Format(GetLocalizedText("NIFNIE"), conductorSecundario?.Nif);
                FechaNacimientoConductorSecundario = string.Format(GetLocalizedText("FechaNacimiento"), conductorSecundario?.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisConductorSecundario = string.Format(GetLocalizedText("PaisOrigen"), PaisConductorSecundarioStr);

                if (tiposCarnet != null && tiposCarnet.ContainsKey(conductorSecundario.TipoCarnet.ToString()))
                    TipoCarnetConductorSecundario = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[conductorSecundario.TipoCarnet.ToString()]);

                FechaCarnetConductorSecundario = string.Format(GetLocalizedText("FechaCarnet"), conductorSecundario.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                FechaCarnetConductorSecundario = string.Format(GetLocalizedText("FechaCarnet"), conductorSecundario?.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionConductorSecundario = string.Format(GetLocalizedText("Direccion"), conductorSecundario?.Direccion);
                CPConductorSecundario = string.Format(GetLocalizedText("CodigoPostal"), conductorSecundario?.CodigoPostal);
                ProvinciaConductorSecundario = string.Format(GetLocalizedText("Provincia"), conductorSecundario?.Provincia);
                PoblacionConductorSecundario = string.Format(GetLocalizedText("Poblacion"), conductorSecundario?.Poblacion);
            }

            // Copied unformatted; a null account name replaces the empty initial value with null.
            NombreCuenta = InputParameter?.DatosSeguroAuto?.NombreCuenta;
            // The account number goes through OfuscarNumero before it is stored, and the view
            // binds to that result rather than to the raw number.
            NumeroCuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroAuto?.NumeroCuenta);
            TipoSeguro = string.Format(GetLocalizedText("Tipo"), InputParameter?.DatosSeguroAuto?.Modalidad?.Nombre);
            FormaPago = string.Format(GetLocalizedText(nameof(FormaPago)), InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago);
            // DateTime.Now is read again here, separately from Fecha, and goes through the same
            // formatting.
            FechaOperacion = string.Format(GetLocalizedText(nameof(FechaOperacion)), DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper());
            // The effective date comes from PreferenciasNuevaPoliza and is lowercased like the
            // other dates.
            FechaEfecto = string.Format(GetLocalizedText(nameof(FechaEfecto)), InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FechaEfecto.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
            // Assigned directly from Modalidad.Garantias; it is null when any link in the chain is
            // missing.
            CoberturasEspeciales = InputParameter?.DatosSeguroAuto?.Modalidad?.Garantias;
            // The premium is cast to double?, so a missing premium becomes a null Amount. The
            // currency symbol is fixed as "€".
            PrimaTotal = new AmountViewModel() { Amount = (double?)(InputParameter?.DatosSeguroAuto?.Modalidad?.PrimaTotal), Currency = "€" };
        }

        /// <summary>
        /// Each bindable property follows the same pattern: the getter reads a backing field, and
        /// the setter uses MvvmCross SetProperty, which raises a change notification only when the
        /// new value differs.
        /// </summary>
        public string Marca
        {
            get => _marca;
            set { SetProperty(ref _marca, value); }
        }
        private string _marca = string.Empty;

        public string Modelo
        {
            get => _modelo;
            set { SetProperty(ref _modelo, value); }
        }
        private string _modelo = string.Empty;

        public string VersionModelo
        {
            get => _versionModelo;
            set { SetProperty(ref _versionModelo, value); }
        }
        private string _versionModelo = string.Empty;

        public string Matricula
        {
            get => _matricula;
            set { SetProperty(ref _matricula, value); }
        }
        private string _matricula = string.Empty;

        public string FechaMatriculacion
        {
            get => _fechaMatriculacion;
            set { SetProperty(ref _fechaMatriculacion, value); }
        }
        private string _fechaMatriculacion = string.Empty;

        public string Remolque
        {
            get => _remolque;
            set { SetProperty(ref _remolque, value); }
        }
        private string _remolque = string.Empty;

        /// <summary>
        /// Flag set by LoadData from whether owner data exists; the owner strings below are only
        /// filled when it is true.
        /// </summary>
        public bool Propietario
        {
            get => _propietario;
            set { SetProperty(ref _propietario, value); }
        }
        private bool _propietario;

        public string NombrePropietario
        {
            get => _nombrePropietario;
            set { SetProperty(ref _nombrePropietario, value); }
        }
        private string _nombrePropietario = string.Empty;

        public string DocumentoPropietario
        {
            get => _documentoPropietario;
            set { SetProperty(ref _documentoPropietario, value); }
        }
        private string _documentoPropietario = string.Empty;

        public string FechaNacimientoPropietario
        {
            get => _fechaNacimientoPropietario;
            set { SetProperty(ref _fechaNacimientoPropietario, value); }
        }
        private string _fechaNacimientoPropietario = string.Empty;

        public string PaisPropietario
        {
            get => _paisPropietario;
            set { SetProperty(ref _paisPropietario, value); }
        }
        private string _paisPropietario = string.Empty;

        /// <summary>
        /// Raw country name from the paises lookup, kept alongside the formatted PaisPropietario.
        /// </summary>
        public string PaisPropietarioStr
        {
            get => _paisPropietarioStr;
            set { SetProperty(ref _paisPropietarioStr, value); }
        }
        private string _paisPropietarioStr = string.Empty;

        public string TipoCarnetPropietario
        {
            get => _tipoCarnetPropietario;
            set { SetProperty(ref _tipoCarnetPropietario, value); }
        }
        private string _tipoCarnetPropietario = string.Empty;

        public string FechaCarnetPropietario
        {
            get => _fechaCarnetPropietario;
            set { SetProperty(ref _fechaCarnetPropietario, value); }
        }
        private string _fechaCarnetPropietario = string.Empty;

        public string DireccionPropietario
        {
            get => _direccionPropietario;
            set { SetProperty(ref _direccionPropietario, value); }
        }
        private string _direccionPropietario = string.Empty;

        public string CPPropietario
        {
            get => _cpPropietario;
            set { SetProperty(ref _cpPropietario, value); }
        }
        private string _cpPropietario = string.Empty;

        public string ProvinciaPropietario
        {
            get => _provinciaPropietario;
            set { SetProperty(ref _provinciaPropietario, value); }
        }
        private string _provinciaPropietario = string.Empty;

        public string PoblacionPropietario
        {
            get => _poblacionPropietario;
            set { SetProperty(ref _poblacionPropietario, value); }
        }
        private string _poblacionPropietario = string.Empty;

        /// <summary>
        /// True when the driver list yields a first driver; it gates the filling of the main-driver
        /// strings.
        /// </summary>
        public bool ConductorPrincipal
        {
            get => _conductorPrincipal;
            set { SetProperty(ref _conductorPrincipal, value); }
        }
        private bool _conductorPrincipal;

        public string NombreConductorPrincipal
        {
            get => _nombreConductorPrincipal;
            set { SetProperty(ref _nombreConductorPrincipal, value); }
        }
        private string _nombreConductorPrincipal = string.Empty;

        public string DocumentoConductorPrincipal
        {
            get => _documentoConductorPrincipal;
            set { SetProperty(ref _documentoConductorPrincipal, value); }
        }
        private string _documentoConductorPrincipal = string.Empty;

        public string FechaNacimientoConductorPrincipal
        {
            get => _fechaNacimientoConductorPrincipal;
            set { SetProperty(ref _fechaNacimientoConductorPrincipal, value); }
        }
        private string _fechaNacimientoConductorPrincipal = string.Empty;

        public string PaisConductorPrincipal
        {
            get => _paisConductorPrincipal;
            set { SetProperty(ref _paisConductorPrincipal, value); }
        }
        private string _paisConductorPrincipal = string.Empty;

        public string PaisConductorPrincipalStr
        {
            get => _paisConductorPrincipalStr;
            set { SetProperty(ref _paisConductorPrincipalStr, value); }
        }
        private string _paisConductorPrincipalStr = string.Empty;

        public string TipoCarnetConductorPrincipal
        {
            get => _tipoCarnetConductorPrincipal;
            set { SetProperty(ref _tipoCarnetConductorPrincipal, value); }
        }
        private string _tipoCarnetConductorPrincipal = string.Empty;

        public string FechaCarnetConductorPrincipal
        {
            get => _fechaCarnetConductorPrincipal;
            set { SetProperty(ref _fechaCarnetConductorPrincipal, value); }
        }
        private string _fechaCarnetConductorPrincipal = string.Empty;

        public string DireccionConductorPrincipal
        {
            get => _direccionConductorPrincipal;
            set { SetProperty(ref _direccionConductorPrincipal, value); }
        }
        private string _direccionConductorPrincipal = string.Empty;

        public string CPConductorPrincipal
        {
            get => _cpConductorPrincipal;
            set { SetProperty(ref _cpConductorPrincipal, value); }
        }
        private string _cpConductorPrincipal = string.Empty;

        public string ProvinciaConductorPrincipal
        {
            get => _provinciaConductorPrincipal;
            set { SetProperty(ref _provinciaConductorPrincipal, value); }
        }
        private string _provinciaConductorPrincipal = string.Empty;

        public string PoblacionConductorPrincipal
        {
            get => _poblacionConductorPrincipal;
            set { SetProperty(ref _poblacionConductorPrincipal, value); }
        }
        private string _poblacionConductorPrincipal = string.Empty;

        /// <summary>
        /// True only when there are at least two drivers; it gates the filling of the second-driver
        /// strings.
        /// </summary>
        public bool ConductorSecundario
        {
            get => _conductorSecundario;
            set { SetProperty(ref _conductorSecundario, value); }
        }
        private bool _conductorSecundario;

        public string NombreConductorSecundario
        {
            get => _nombreConductorSecundario;
            set { SetProperty(ref _nombreConductorSecundario, value); }
        }
        private string _nombreConductorSecundario = string.Empty;

        public string DocumentoConductorSecundario
        {
            get => _documentoConductorSecundario;
            set { SetProperty(ref _documentoConductorSecundario, value); }
        }
        private string _documentoConductorSecundario = string.Empty;

        public string FechaNacimientoConductorSecundario
        {
            get => _fechaNacimientoConductorSecundario;
            set { SetProperty(ref _fechaNacimientoConductorSecundario, value); }
        }
        private string _fechaNacimientoConductorSecundario = string.Empty;

        public string PaisConductorSecundario
        {
            get => _paisConductorSecundario;
            set { SetProperty(ref _paisConductorSecundario, value); }
        }
        private string _paisConductorSecundario = string.Empty;

        public string PaisConductorSecundarioStr
        {
            get => _paisConductorSecundarioStr;
            set { SetProperty(ref _paisConductorSecundarioStr, value); }
        }
        private string _paisConductorSecundarioStr = string.Empty;

        public string TipoCarnetConductorSecundario
        {
            get => _tipoCarnetConductorSecundario;
            set { SetProperty(ref _tipoCarnetConductorSecundario, value); }
        }
        private string _tipoCarnetConductorSecundario = string.Empty;

        public string FechaCarnetConductorSecundario
        {
            get => _fechaCarnetConductorSecundario;
            set { SetProperty(ref _fechaCarnetConductorSecundario, value); }
        }
        private string _fechaCarnetConductorSecundario = string.Empty;

        public string DireccionConductorSecundario
        {
            get => _direccionConductorSecundario;
            set { SetProperty(ref _direccionConductorSecundario, value); }
        }
        private string _direccionConductorSecundario = string.Empty;

        public string CPConductorSecundario
        {
            get => _cpConductorSecundario;
            set { SetProperty(ref _cpConductorSecundario, value); }
        }
        private string _cpConductorSecundario = string.Empty;

        public string ProvinciaConductorSecundario
        {
            get => _provinciaConductorSecundario;
            set { SetProperty(ref _provinciaConductorSecundario, value); }
        }
        private string _provinciaConductorSecundario = string.Empty;

        public string PoblacionConductorSecundario
        {
            get => _poblacionConductorSecundario;
            set { SetProperty(ref _poblacionConductorSecundario, value); }
        }
        private string _poblacionConductorSecundario = string.Empty;
        public string NombreCuenta
        {
            get => _nombreCuenta;
            set { SetProperty(ref _nombreCuenta, value); }
        }
        private string _nombreCuenta = string.Empty;

        public string NumeroCuenta
        {
            get => _numeroCuenta;
            set { SetProperty(ref _numeroCuenta, value); }
        }
        private string _numeroCuenta = string.Empty;

        public string TipoSeguro
        {
            get => _tipoSeguro;
            set { SetProperty(ref _tipoSeguro, value); }
        }
        private string _tipoSeguro = string.Empty;

        public string FormaPago
        {
            get => _formaPago;
            set { SetProperty(ref _formaPago, value); }
        }
        private string _formaPago = string.Empty;

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set { SetProperty(ref _fechaOperacion, value); }
        }
        private string _fechaOperacion = string.Empty;

        public string FechaEfecto
        {
            get => _fechaEfecto;
            set { SetProperty(ref _fechaEfecto, value); }
        }
        private string _fechaEfecto = string.Empty;

        /// <summary>
        /// Has no initializer, so it stays null until LoadData assigns the guarantees of the chosen
        /// modality.
        /// </summary>
        public IEnumerable<GarantiaModalidadDto> CoberturasEspeciales
        {
            get => _coberturasEspeciales;
            set { SetProperty(ref _coberturasEspeciales, value); }
        }
        private IEnumerable<GarantiaModalidadDto> _coberturasEspeciales;

        public AmountViewModel PrimaTotal
        {
            get => _primaTotal;
            set { SetProperty(ref _primaTotal, value); }
        }
        private AmountViewModel _primaTotal;

        /// <summary>
        /// Has no initializer, unlike the string fields above, so it is null until LoadData sets it
        /// to today's date.
        /// </summary>
        public string Fecha
        {
            get => _Fecha;
            set { SetProperty(ref _Fecha, value); }
        }
        private string _Fecha;

        /// <summary>
        /// The command is created on first access and then cached through ??=-style assignment. Its
        /// CanExecute returns true, so it is never disabled.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));
        private IMvxAsyncCommand _volverAInicioCommand;

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Asks the presenter to close the whole wizard through
                // CloseWizardPresentationHint. Any exception goes to HandleTalvotixError without
                // the extra flag that Initialize passes.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteVolverAInicioCommand() => true;

        /// <summary>
        /// Returns no data layer; the summary state sent by this view model is built in
        /// RegistrarResumenFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        public void RegistrarResumenFlat()
        {
            // The subsection path, product type, product area, process type and process name are
            // fixed strings. Product name, product code and transaction id come from
            // InputParameter.Flat and are null when Flat is null.
            var dataLayer = new DataLayerBuilder()
            .WithSubsections(
                "seguros",
                "seguro de auto",
                "resumen operacion")
            .WithProductName(InputParameter.Flat?.ProductName)
            .WithProductType("seguros")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter.Flat?.ProductCode)
            .WithTransactionID(InputParameter.Flat?.TransactionId)
            .WithProcessType("contratacion")
            .WithProcessName("contratacion seguro de auto");

            // The payment method is interpolated into a string, so a null chain gives an empty
            // process rate. TrackState receives the finished data layer from Build once all values
            // are added.
            TrackState(dataLayer
                .WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}")
                .WithProcessTerm(InputParameter.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
