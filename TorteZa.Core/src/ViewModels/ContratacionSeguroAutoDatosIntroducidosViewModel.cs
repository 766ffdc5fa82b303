/*
 * Builds a read-only summary of auto insurance contract data for display. On Initialize it fetches
 * two lookup collections from the insurance manager in parallel: license types keyed by string and
 * countries as key/value pairs. It then turns the wizard's input parameter into localized,
 * formatted strings for the vehicle, the owner, the first two drivers, the account and the policy.
 * Each value is exposed through a notifying property so bound views refresh as LoadData assigns
 * it. Both the back command and back navigation close the view model through the navigation
 * service, using the same method.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Models;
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
    /// <summary>
    /// Wizard step view model typed on its argument class; every displayed value comes from
    /// InputParameter plus the two lookups fetched in LoadData.
    /// </summary>
    public class ContratacionSeguroAutoDatosIntroducidosViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoDatosIntroducidosViewModelArgs>
    {
        /// <summary>
        /// Manager resolved in the constructor; LoadData only uses it for the license-type and
        /// country lookups.
        /// </summary>
        protected readonly ISegurosAutoManager _segurosAutoManager;

        /// <summary>
        /// Resolution happens at construction, so ISegurosAutoManager must already be registered in
        /// the MvvmCross IoC container when this view model is created.
        /// </summary>
        public ContratacionSeguroAutoDatosIntroducidosViewModel()
        {
            _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
        }

        /// <summary>
        /// Flags this step to the wizard base class as a non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar { get => true; }

        /// <summary>
        /// Runs base initialization first, then loads data under the busy flag. Any exception from
        /// the title lookup or LoadData is passed to HandleTalvotixError with true, and the finally
        /// block clears IsBusy whether loading succeeded or failed.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadData();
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
        /// Both manager calls start before either is awaited, so the two requests run at the same
        /// time. Task.WhenAll rethrows a failure from either one, and Initialize catches it. Each
        /// task is awaited again afterwards only to read its result, which is already complete at
        /// that point.
        /// </summary>
        private async Task LoadData()
        {
            var tiposCarnetTask = _segurosAutoManager.GetTiposCarnet();
            var picosPaisesTask = _segurosAutoManager.GetPaises();
            await Task.WhenAll(tiposCarnetTask, picosPaisesTask);

            var tiposCarnet = await tiposCarnetTask;
            var picosPaises = await picosPaisesTask;

            // If InputParameter or any link in this chain is null, the vehicle block is skipped
            // and its properties keep their empty-string defaults.
            var datosVehiculo = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo;
            if (datosVehiculo != null)
            {
                var matricula = datosVehiculo.Matricula;
                // A null or empty plate is shown as the localized "SinMatricular" text instead of
                // a blank value.
                if (string.IsNullOrEmpty(matricula))
                    matricula = GetLocalizedText("SinMatricular");

                // Each localized text is used as a composite format string, with the vehicle value
                // as argument {0}.
                Marca = string.Format(GetLocalizedText("Marca"), datosVehiculo.Marca);
                Modelo = string.Format(GetLocalizedText("Modelo"), datosVehiculo.Modelo);
                // The version line is filled from CodigoVehiculo, not from a separate version
                // field.
                VersionModelo = string.Format(GetLocalizedText("Version"), datosVehiculo?.CodigoVehiculo);
                Matricula = string.Format(GetLocalizedText("Matricula"), matricula);
                // The "/" in the pattern is the culture's date separator, and any "." in the
                // result is removed. For example, 5 March 2021 under a "/" culture gives
                // "05/03/2021".
                FechaMatriculacion = string.Format(GetLocalizedText("FechaMatriculacion"), datosVehiculo.FechaMatriculacion.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                // The literal strings "Si" and "No" are inserted here, not localized texts.
                Remolque = string.Format(GetLocalizedText("Remolque"), datosVehiculo.TieneRemolque ? "Si" : "No");
            }

            var propietario = InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario;
            // The flag is true only when owner data exists. The owner properties are filled only
            // in that case; otherwise they keep their empty-string defaults.
            Propietario = propietario != null;
            if (Propietario)
            {
                // With no country list the name is empty. Otherwise it is the Value of the first
                // pair whose Key equals the owner's Pais code.
                PaisPropietarioStr = picosPaises != null ? picosPaises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario?.Pais).FirstOrDefault().Value : string.Empty;
                NombrePropietario = string.Format(GetLocalizedText("Nombre"), propietario.Nombre, propietario.Apellido1);
                DocumentoPropietario = string.Format(GetLocalizedText("NIFNIE"), propietario.Nif);
                FechaNacimientoPropietario = string.Format(GetLocalizedText("FechaNacimiento"), propietario.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                // PaisPropietarioStr holds the bare country name, and PaisPropietario the same
                // name wrapped in the "PaisOrigen" template.
                PaisPropietario = string.Format(GetLocalizedText("PaisOrigen"), PaisPropietarioStr);
                // The license type is turned into its string form to match the lookup keys. When
                // the dictionary is null or lacks that key, TipoCarnetPropietario is left
                // unassigned.
                if (tiposCarnet != null && tiposCarnet.ContainsKey(propietario.TipoCarnet.ToString()))
                    TipoCarnetPropietario = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[propietario.TipoCarnet.ToString()]);
                FechaCarnetPropietario = string.Format(GetLocalizedText("FechaCarnet"), propietario.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionPropietario = string.Format(GetLocalizedText("Direccion"), propietario.Direccion);
                CPPropietario = string.Format(GetLocalizedText("CodigoPostal"), propietario.CodigoPostal);
                ProvinciaPropietario = string.Format(GetLocalizedText("Provincia"), propietario.Provincia);
                PoblacionPropietario = string.Format(GetLocalizedText("Poblacion"), propietario.Poblacion);
            }

            // The first entry in Conductores is treated as the principal driver. A null or empty
            // collection gives null here, and the flag becomes false.
            var conductor = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.FirstOrDefault();
            ConductorPrincipal = conductor != null;
            if (ConductorPrincipal)
            {
                // Same country lookup as for the owner, keyed on the first driver's Pais.
                PaisConductorPrincipalStr = picosPaises != null ? picosPaises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.FirstOrDefault()?.Pais).FirstOrDefault().Value : string.Empty;
                NombreConductorPrincipal = string.Format(GetLocalizedText("Nombre"), conductor.Nombre, conductor.Apellido1);
                DocumentoConductorPrincipal = string.Format(GetLocalizedText("NIFNIE"), conductor.Nif);
                FechaNacimientoConductorPrincipal = string.Format(GetLocalizedText("FechaNacimiento"), conductor.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisConductorPrincipal = string.Format(GetLocalizedText("PaisOrigen"), PaisConductorPrincipalStr);
                if (tiposCarnet != null && tiposCarnet.ContainsKey(conductor.TipoCarnet.ToString()))
                    TipoCarnetConductorPrincipal = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[conductor.TipoCarnet.ToString()]);
                FechaCarnetConductorPrincipal = string.Format(GetLocalizedText("FechaCarnet"), conductor.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionConductorPrincipal = string.Format(GetLocalizedText("Direccion"), conductor.Direccion);
                CPConductorPrincipal = string.Format(GetLocalizedText("CodigoPostal"), conductor.CodigoPostal);
                ProvinciaConductorPrincipal = string.Format(GetLocalizedText("Provincia"), conductor.Provincia);
                PoblacionConductorPrincipal = string.Format(GetLocalizedText("Poblacion"), conductor.Poblacion);
            }

            // If Conductores is null, the lifted comparison null > 1 is false. So the secondary
            // block runs only when at least two drivers exist, which keeps ElementAt(1) in range.
            ConductorSecundario = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.Count() > 1;
            if (ConductorSecundario)
            {
                // The second driver's country is looked up before the driver itself is stored in a
                // local. Both reads go to index 1 of the same collection.
                PaisConductorSecundarioStr = picosPaises != null ? picosPaises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1).Pais).FirstOrDefault().Value : string.Empty;
                var conductorSecundario = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores?.ElementAt(1);
                NombreConductorSecundario = string.Format(GetLocalizedText("Nombre"), conductorSecundario.Nombre, conductorSecundario.Apellido1);
                DocumentoConductorSecundario = string.Format(GetLocalizedText("NIFNIE"), conductorSecundario.Nif);
                FechaNacimientoConductorSecundario = string.Format(GetLocalizedText("FechaNacimiento"), conductorSecundario.FechaNacimiento.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                PaisConductorSecundario = string.Format(GetLocalizedText("PaisOrigen"), PaisConductorSecundarioStr);
                // Same license-type guard as for the other people. A missing key leaves
                // TipoCarnetConductorSecundario unassigned.
                if (tiposCarnet != null && tiposCarnet.ContainsKey(conductorSecundario.TipoCarnet.ToString()))
                    TipoCarnetConductorSecundario = string.Format(GetLocalizedText("TipoCarnet"), tiposCarnet[conductorSecundario.TipoCarnet.ToString()]);
                FechaCarnetConductorSecundario = string.Format(GetLocalizedText("FechaCarnet"), conductorSecundario.FechaCarnet.ToString("dd/MM/yyyy").Replace(".", "").ToLower());
                DireccionConductorSecundario = string.Format(GetLocalizedText("Direccion"), conductorSecundario.Direccion);
                CPConductorSecundario = string.Format(GetLocalizedText("CodigoPostal"), conductorSecundario.CodigoPostal);
                ProvinciaConductorSecundario = string.Format(GetLocalizedText("Provincia"), conductorSecundario.Provincia);
                PoblacionConductorSecundario = string.Format(GetLocalizedText("Poblacion"), conductorSecundario.Poblacion);
            }

            NombreCuenta = InputParameter?.DatosSeguroAuto?.NombreCuenta;
            // The raw account number is passed through
            // StringToShortOfuscadoCuentaConverter.OfuscarNumero. NumeroCuenta holds that
            // converter's output, not the stored number.
            NumeroCuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroAuto?.NumeroCuenta);
            TipoSeguro = string.Format(GetLocalizedText("Tipo"), InputParameter?.DatosSeguroAuto?.Modalidad?.Nombre);
            FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago);
            // The operation date is the device's current local time, not a value from the input.
            // "MMM" gives the culture's abbreviated month name, and dots are removed before
            // uppercasing. If the abbreviation is "mar.", 5 March 2021 becomes "05/MAR/2021".
            FechaOperacion = string.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper());
            // If any link up to PreferenciasNuevaPoliza is null, the whole chain short-circuits to
            // null, including Replace and ToUpper. string.Format then inserts an empty string for
            // it.
            FechaEfecto = string.Format(GetLocalizedText("FechaEfecto"), InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FechaEfecto.ToString("dd/MM/yyyy").Replace(".", "").ToUpper());
            // The guarantees are exposed as the input's own collection, without copying or
            // filtering. The value is null if the chain breaks.
            CoberturasEspeciales = InputParameter?.DatosSeguroAuto?.Modalidad?.Garantias;

            // The premium is cast to a nullable double for AmountViewModel, so a broken chain
            // gives a null Amount. The currency symbol is always the fixed "€".
            PrimaTotal = new AmountViewModel() {
              Amount = (double?)InputParameter?.DatosSeguroAuto?.Modalidad?.PrimaTotal,
              Currency = "€"
            };
        }

        #region Datos personales

        /// <summary>
        /// Every property in these regions pairs a backing field with SetProperty. It raises a
        /// property-changed notification only when the new value differs, which is how views see
        /// the values LoadData assigns. String fields start empty, so unfilled sections display
        /// blank.
        /// </summary>
        private string _marca = string.Empty;
        public string Marca
        {
            get => _marca;
            set => SetProperty(ref _marca, value);
        }

        private string _modelo = string.Empty;
        public string Modelo
        {
            get => _modelo;
            set => SetProperty(ref _modelo, value);
        }

        private string _versionModelo = string.Empty;
        public string VersionModelo
        {
            get => _versionModelo;
            set => SetProperty(ref _versionModelo, value);
        }

        private string _matricula = string.Empty;
        public string Matricula
        {
            get => _matricula;
            set => SetProperty(ref _matricula, value);
        }

        private string _fechaMatriculacion = string.Empty;
        public string FechaMatriculacion
        {
            get => _fechaMatriculacion;
            set => SetProperty(ref _fechaMatriculacion, value);
        }

        private string _remolque = string.Empty;
        public string Remolque
        {
            get => _remolque;
            set => SetProperty(ref _remolque, value);
        }

        #endregion

        #region Datos propietario

        /// <summary>
        /// False until LoadData finds owner data. It signals whether the owner properties below
        /// were filled.
        /// </summary>
        private bool _propietario;
        public bool Propietario
        {
            get => _propietario;
            set => SetProperty(ref _propietario, value);
        }

        private string _nombrePropietario = string.Empty;
        public string NombrePropietario
        {
            get => _nombrePropietario;
            set => SetProperty(ref _nombrePropietario, value);
        }

        private string _documentoPropietario = string.Empty;
        public string DocumentoPropietario
        {
            get => _documentoPropietario;
            set => SetProperty(ref _documentoPropietario, value);
        }

        private string _fechaNacimientoPropietario = string.Empty;
        public string FechaNacimientoPropietario
        {
            get => _fechaNacimientoPropietario;
            set => SetProperty(ref _fechaNacimientoPropietario, value);
        }

        private string _paisPropietario = string.Empty;
        public string PaisPropietario
        {
            get => _paisPropietario;
            set => SetProperty(ref _paisPropietario, value);
        }

        /// <summary>
        /// Raw country name from the lookup. PaisPropietario is built from it after it is set.
        /// </summary>
        private string _paisPropietarioStr = string.Empty;
        public string PaisPropietarioStr
        {
            get => _paisPropietarioStr;
            set => SetProperty(ref _paisPropietarioStr, value);
        }

        private string _tipoCarnetPropietario = string.Empty;
        public string TipoCarnetPropietario
        {
            get => _tipoCarnetPropietario;
            set => SetProperty(ref _tipoCarnetPropietario, value);
        }

        private string _fechaCarnetPropietario = string.Empty;
        public string FechaCarnetPropietario
        {
            get => _fechaCarnetPropietario;
            set => SetProperty(ref _fechaCarnetPropietario, value);
        }

        private string _direccionPropietario = string.Empty;
        public string DireccionPropietario
        {
            get => _direccionPropietario;
            set => SetProperty(ref _direccionPropietario, value);
        }

        private string _cpPropietario = string.Empty;
        public string CPPropietario
        {
            get => _cpPropietario;
            set => SetProperty(ref _cpPropietario, value);
        }

        private string _provinciaPropietario = string.Empty;
        public string ProvinciaPropietario
        {
            get => _provinciaPropietario;
            set => SetProperty(ref _provinciaPropietario, value);
        }

        private string _poblacionPropietario = string.Empty;
        public string PoblacionPropietario
        {
            get => _poblacionPropietario;
            set => SetProperty(ref _poblacionPropietario, value);
        }

        #endregion

        #region Datos conductor principal

        /// <summary>
        /// False until LoadData finds at least one driver.
        /// </summary>
        private bool _conductorPrincipal;
        public bool ConductorPrincipal
        {
            get => _conductorPrincipal;
            set => SetProperty(ref _conductorPrincipal, value);
        }

        private string _nombreConductorPrincipal = string.Empty;
        public string NombreConductorPrincipal
        {
            get => _nombreConductorPrincipal;
            set => SetProperty(ref _nombreConductorPrincipal, value);
        }

        private string _documentoConductorPrincipal = string.Empty;
        public string DocumentoConductorPrincipal
        {
            get => _documentoConductorPrincipal;
            set => SetProperty(ref _documentoConductorPrincipal, value);
        }

        private string _fechaNacimientoConductorPrincipal = string.Empty;
        public string FechaNacimientoConductorPrincipal
        {
            get => _fechaNacimientoConductorPrincipal;
            set => SetProperty(ref _fechaNacimientoConductorPrincipal, value);
        }

        private string _paisConductorPrincipal = string.Empty;
        public string PaisConductorPrincipal
        {
            get => _paisConductorPrincipal;
            set => SetProperty(ref _paisConductorPrincipal, value);
        }

        /// <summary>
        /// Raw country name for the first driver. It feeds PaisConductorPrincipal.
        /// </summary>
        private string _paisConductorPrincipalStr = string.Empty;
        public string PaisConductorPrincipalStr
        {
            get => _paisConductorPrincipalStr;
            set => SetProperty(ref _paisConductorPrincipalStr, value);
        }

        private string _tipoCarnetConductorPrincipal = string.Empty;
        public string TipoCarnetConductorPrincipal
        {
            get => _tipoCarnetConductorPrincipal;
            set => SetProperty(ref _tipoCarnetConductorPrincipal, value);
        }

        private string _fechaCarnetConductorPrincipal = string.Empty;
        public string FechaCarnetConductorPrincipal
        {
            get => _fechaCarnetConductorPrincipal;
            set => SetProperty(ref _fechaCarnetConductorPrincipal, value);
        }

        private string _direccionConductorPrincipal = string.Empty;
        public string DireccionConductorPrincipal
        {
            get => _direccionConductorPrincipal;
            set => SetProperty(ref _direccionConductorPrincipal, value);
        }

        private string _cpConductorPrincipal = string.Empty;
        public string CPConductorPrincipal
        {
            get => _cpConductorPrincipal;
            set => SetProperty(ref _cpConductorPrincipal, value);
        }

        private string _provinciaConductorPrincipal = string.Empty;
        public string ProvinciaConductorPrincipal
        {
            get => _provinciaConductorPrincipal;
            set => SetProperty(ref _provinciaConductorPrincipal, value);
        }

        private string _poblacionConductorPrincipal = string.Empty;
        public string PoblacionConductorPrincipal
        {
            get => _poblacionConductorPrincipal;
            set => SetProperty(ref _poblacionConductorPrincipal, value);
        }

        #endregion

        #region Datos conductor secundario

        /// <summary>
        /// True only when the driver collection has more than one entry.
        /// </summary>
        private bool _conductorSecundario;
        public bool ConductorSecundario
        {
            get => _conductorSecundario;
            set => SetProperty(ref _conductorSecundario, value);
        }

        private string _nombreConductorSecundario = string.Empty;
        public string NombreConductorSecundario
        {
            get => _nombreConductorSecundario;
            set => SetProperty(ref _nombreConductorSecundario, value);
        }

        private string _documentoConductorSecundario = string.Empty;
        public string DocumentoConductorSecundario
        {
            get => _documentoConductorSecundario;
            set => SetProperty(ref _documentoConductorSecundario, value);
        }

        private string _fechaNacimientoConductorSecundario = string.Empty;
        public string FechaNacimientoConductorSecundario
        {
            get => _fechaNacimientoConductorSecundario;
            set => SetProperty(ref _fechaNacimientoConductorSecundario, value);
        }

        private string _paisConductorSecundario = string.Empty;
        public string PaisConductorSecundario
        {
            get => _paisConductorSecundario;
            set => SetProperty(ref _paisConductorSecundario, value);
        }

        /// <summary>
        /// Raw country name for the second driver. It feeds PaisConductorSecundario.
        /// </summary>
        private string _paisConductorSecundarioStr = string.Empty;
        public string PaisConductorSecundarioStr
        {
            get => _paisConductorSecundarioStr;
            set => SetProperty(ref _paisConductorSecundarioStr, value);
        }

        private string _tipoCarnetConductorSecundario = string.Empty;
        public string TipoCarnetConductorSecundario
        {
            get => _tipoCarnetConductorSecundario;
            set => SetProperty(ref _tipoCarnetConductorSecundario, value);
        }

        private string _fechaCarnetConductorSecundario = string.Empty;
        public string FechaCarnetConductorSecundario
        {
            get => _fechaCarnetConductorSecundario;
            set => SetProperty(ref _fechaCarnetConductorSecundario, value);
        }

        private string _direccionConductorSecundario = string.Empty;
        public string DireccionConductorSecundario
        {
            get => _direccionConductorSecundario;
            set => SetProperty(ref _direccionConductorSecundario, value);
        }

        private string _cpConductorSecundario = string.Empty;
        public string CPConductorSecundario
        {
            get => _cpConductorSecundario;
            set => SetProperty(ref _cpConductorSecundario, value);
        }

        private string _provinciaConductorSecundario = string.Empty;
        public string ProvinciaConductorSecundario
        {
            get => _provinciaConductorSecundario;
            set => SetProperty(ref _provinciaConductorSecundario, value);
        }

        private string _poblacionConductorSecundario = string.Empty;
        public string PoblacionConductorSecundario
        {
            get => _poblacionConductorSecundario;
            set => SetProperty(ref _poblacionConductorSecundario, value);
        }

        #endregion

        #region Datos del seguro

        /// <summary>
        /// Account holder name, copied unformatted from the input. It can be null after LoadData if
        /// the chain is broken.
        /// </summary>
        private string _nombreCuenta = string.Empty;
        public string NombreCuenta
        {
            get => _nombreCuenta;
            set => SetProperty(ref _nombreCuenta, value);
        }

        private string _numeroCuenta = string.Empty;
        public string NumeroCuenta
        {
            get => _numeroCuenta;
            set => SetProperty(ref _numeroCuenta, value);
        }

        private string _tipoSeguro = string.Empty;
        public string TipoSeguro
        {
            get => _tipoSeguro;
            set => SetProperty(ref _tipoSeguro, value);
        }

        private string _formaPago = string.Empty;
        public string FormaPago
        {
            get => _formaPago;
            set => SetProperty(ref _formaPago, value);
        }

        private string _fechaOperacion = string.Empty;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private string _fechaEfecto = string.Empty;
        public string FechaEfecto
        {
            get => _fechaEfecto;
            set => SetProperty(ref _fechaEfecto, value);
        }

        /// <summary>
        /// Null until LoadData runs, unlike the string properties, which start empty.
        /// </summary>
        private IEnumerable<GarantiaModalidadDto> _coberturasEspeciales;
        public IEnumerable<GarantiaModalidadDto> CoberturasEspeciales
        {
            get => _coberturasEspeciales;
            set => SetProperty(ref _coberturasEspeciales, value);
        }

        /// <summary>
        /// Null until LoadData builds it. After that it is always a new AmountViewModel, even when
        /// Amount is null.
        /// </summary>
        private AmountViewModel _primaTotal;
        public AmountViewModel PrimaTotal
        {
            get => _primaTotal;
            set => SetProperty(ref _primaTotal, value);
        }

        #endregion

        /// <summary>
        /// The command is created lazily on first access and then cached, so bindings always
        /// receive the same instance.
        /// </summary>
        private IMvxAsyncCommand _VolverAContratacionCommand;
        public IMvxAsyncCommand VolverAContratacionCommand =>
            _VolverAContratacionCommand ?? (_VolverAContratacionCommand = new MvxAsyncCommand(async () => await ExecuteVolverAContratacionCommand(), () => CanExecuteVolverAContratacionCommand()));

        /// <summary>
        /// Closes this view model through the navigation service. Failures go to
        /// HandleTalvotixError with false, whereas Initialize passes true.
        /// </summary>
        private async Task ExecuteVolverAContratacionCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// Always returns true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteVolverAContratacionCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation takes the same close path as the command, so both ways of leaving behave
        /// identically.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAContratacionCommand();
        }
    }
}
