/*
 * Drives one step of a health-insurance contracting wizard. The step fills up to three cards:
 * insured persons, the card delivery address and a charge account. Initialize prefills these from
 * the input parameter, the user's stored home address, the health master data and the user's
 * accounts. Each card's Siguiente command checks its fields and writes a summary title, then opens
 * the next card. Only one card is expanded at a time. ContinuarCommand is enabled only when every
 * card is complete and confirmed; it saves a project, runs a simulation with the saved id and
 * navigates to the detail view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.JaltatixManagers.Usuario;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSaludViewModel : BaseReturnableWizardViewModel<ContratacionSaludViewModelArgs>
    {
        #region Override Propertys

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region ctor

        public ContratacionSaludViewModel()
        {
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Runs base.Initialize first, then fills the cards while IsBusy is set. Any exception from
        /// the service calls is routed to HandleTalvotixError, and IsBusy is cleared in the finally
        /// block either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The insured card is shown only when the input has a non-empty insured list. The
                // step numbers of the later cards shift with it: address and accounts are steps 2
                // and 3 with the card, and steps 1 and 2 without it, where the address card opens
                // first.
                if (InputParameter?.DatosSeguroSalud?.Asegurados != null && InputParameter.DatosSeguroSalud.Asegurados.Any())
                {
                    AseguradosVisible = true;
                    DireccionEntregaTarjetaStep = 2;
                    CuentasStep = 3;

                    // When the policyholder is also insured, the holder takes number 1 and the
                    // listed insured start at 2. For example, with two insured and
                    // TomadorIgualAsegurado true, the titles are formatted with 2 and 3; with it
                    // false, they get 1 and 2.
                    var posicion = (InputParameter.DatosSeguroSalud.Tomador?.TomadorIgualAsegurado ?? false) ? 1 : 0;
                    var indice = 1;

                    foreach (var aseguradoI in InputParameter.DatosSeguroSalud.Asegurados)
                    {
                        aseguradoI.Titulo = string.Format(GetLocalizedText("Asegurado"), indice + posicion);
                        aseguradoI.NombreTitulo = GetLocalizedText("Nombre");
                        aseguradoI.NombreHint = GetLocalizedText("NombreHint");
                        aseguradoI.ApellidosTitulo = GetLocalizedText("Apellidos");
                        aseguradoI.ApellidosHint = GetLocalizedText("ApellidosHint");
                        aseguradoI.DocumentoIdentificacionTitulo = GetLocalizedText("NIF");
                        aseguradoI.DocumentoIdentificacionHint = GetLocalizedText("NIFHint");
                        aseguradoI.FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento");
                        aseguradoI.FechaNacimientoHint = GetLocalizedText("FechaNacimientoHint");
                        // Each item's continue button is bound to the same shared
                        // SiguienteAseguradosCommand, so pressing it on any item validates all
                        // items together.
                        aseguradoI.ContinuarCommand = SiguienteAseguradosCommand;
                        aseguradoI.ModificarDatoAseguradoCommand = ModificarDatoAseguradoCommand;
                        indice++;
                    }

                    // Assigned only after every item is wired, so the setter's
                    // RaiseCanExecuteChanged calls see fully set-up items.
                    Asegurados = InputParameter?.DatosSeguroSalud?.Asegurados;
                    AseguradosExpanded = true;
                }
                else
                {
                    AseguradosVisible = false;
                    DireccionEntregaTarjetaExpanded = true;
                    DireccionEntregaTarjetaStep = 1;
                    CuentasStep = 2;
                }

                var _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                GetDatosDomicilioResponse infoDomicilio = await _usuarioManager.ObtenerDatosDomicilio();

                // Must finish before LoadDatosDireccion, which looks up the stored address values
                // in TiposVias and Provincias; with those still null the lookups would throw.
                await LoadTiposViasProvincias();

                LoadDatosDireccion(infoDomicilio);

                await LoadCuentas();

                // When no Flat properties are passed in, a fresh instance with a default
                // ProcessOrigin is used; it is later forwarded to the detail view.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

            }
            catch (Exception e) { await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Prefills the address card from the user's stored home address. Every setter used here
        /// clears DireccionTarjetaTitle, so a prefilled address still needs Siguiente before
        /// Continuar is enabled.
        /// </summary>
        private void LoadDatosDireccion(GetDatosDomicilioResponse infoDomicilio)
        {
            // FirstOrDefault on a dictionary returns a default pair with a null Key when nothing
            // matches. Wrapped in the nullable, that pair still HasValue, which is why the next
            // check also tests for a null Key.
            TipoViaSeleccionado = TiposVias.FirstOrDefault(tipo => tipo.Key == infoDomicilio.TipoVia);
            if (!TipoViaSeleccionado.HasValue || TipoViaSeleccionado.Value.Key == null)
            {
                // With no match for the stored street type, the entry with key CL is selected
                // instead.
                TipoViaSeleccionado = TiposVias.FirstOrDefault(tipo => tipo.Key == "CL");
            }
            NombreVia = infoDomicilio.Calle;
            // Joins the number and the non-empty portal, staircase and floor with ", ", then
            // appends the door directly. For example, number 12, portal B, empty staircase, floor
            // 3 and door A give "12, B, 3A".
            NumeroPiso = infoDomicilio.Numero.HasValue ? infoDomicilio.Numero.ToString() : string.Empty;
            NumeroPiso += !string.IsNullOrEmpty(infoDomicilio.Portal) ? ", " + infoDomicilio.Portal : string.Empty;
            NumeroPiso += !string.IsNullOrEmpty(infoDomicilio.Escalera) ? ", " + infoDomicilio.Escalera : string.Empty;
            NumeroPiso += !string.IsNullOrEmpty(infoDomicilio.Piso) ? ", " + infoDomicilio.Piso : string.Empty;
            NumeroPiso += !string.IsNullOrEmpty(infoDomicilio.Puerta) ? infoDomicilio.Puerta : string.Empty;
            CodigoPostal = infoDomicilio.CodigoPostal;
            // Unlike the street type, the province is matched by its name (Value), not its code.
            // With no match, no province is selected.
            var provincia = Provincias.FirstOrDefault(tipo => tipo.Value == infoDomicilio.Provincia);
            // The cast is needed because the conditional's two branches must share the nullable
            // type.
            ProvinciaSeleccionada = provincia.Key != null ? provincia : (KeyValuePair<string, string>?)null;
            Poblacion = infoDomicilio.Localidad;
        }

        /// <summary>
        /// Builds the street-type and province pickers from the health master data, keyed by code
        /// with the display text as value. On Android each dictionary starts with a hint entry
        /// keyed AAA. Both CanExecute checks reject that key, so the hint can be shown but never
        /// accepted. Dictionary.Add throws ArgumentException on a duplicate code, which ends
        /// Initialize through its error handler.
        /// </summary>
        private async Task LoadTiposViasProvincias()
        {
            var _segurosSaludManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();

            GetDatosMaestrosSeguroSaludResponse datosMaestros = await _segurosSaludManager.GetDatosMaestros();

            Dictionary<string, string> provinciasTemporal = new Dictionary<string, string>();
            if (App.IsAndroid())
            {
                provinciasTemporal.Add("AAA", GetLocalizedText("ProvinciaHint"));
            }
            foreach (ProvinciaDto provincia in datosMaestros.Provincias)
            {
                provinciasTemporal.Add(provincia.CodigoProvincia, provincia.NombreProvincia);
            }

            Provincias = provinciasTemporal;

            Dictionary<string, string> tiposViasTemporales = new Dictionary<string, string>();
            if (App.IsAndroid())
            {
                tiposViasTemporales.Add("AAA", GetLocalizedText("TipoViaHint"));
            }
            foreach (TipoVia tipoVia in datosMaestros.TiposDeVia)
            {
                tiposViasTemporales.Add(tipoVia.Codigo, tipoVia.Descripcion);
            }

            TiposVias = tiposViasTemporales;
        }

        /// <summary>
        /// Only accounts that are both operable and consultable are passed to
        /// MappingSoloCuentasCorrientes. If the manager returns null or an empty list, Cuentas
        /// stays unset, and SeleccionarCuentaCommand stays disabled.
        /// </summary>
        private async Task LoadCuentas()
        {
            ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentasManagerModels = await cuentasManager.GetMisCuentas();
            if (cuentasManagerModels != null && cuentasManagerModels.Any())
            {
                this.Cuentas = cuentasManager.MappingSoloCuentasCorrientes(cuentasManagerModels.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }

        #endregion

        #region Propertys

        #region 1. AseguradosCard

        /// <summary>
        /// Replacing the collection re-evaluates both commands that validate the insured. Edits
        /// inside the items do not raise these notifications from here.
        /// </summary>
        public ObservableCollection<AseguradoSaludItemViewModel> Asegurados
        {
            get => _asegurados;
            set
            {
                _ = SetProperty(ref _asegurados, value);
                SiguienteAseguradosCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Created lazily on first access. Its CanExecute is re-evaluated only when some setter
        /// calls RaiseCanExecuteChanged.
        /// </summary>
        public IMvxAsyncCommand SiguienteAseguradosCommand
        {
            get => _SiguienteAseguradosCommand ?? (_SiguienteAseguradosCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteAseguradosCommand(), () => CanExecuteSiguienteAseguradosCommand()));
        }

        /// <summary>
        /// Setting AseguradosTitle marks the insured card as confirmed; CanExecuteContinuarCommand
        /// requires it when the card is visible. Opening the address card collapses this one.
        /// </summary>
        private async Task ExecuteSiguienteAseguradosCommand()
        {
            try
            {
                AseguradosTitle = string.Format(GetLocalizedText("AseguradosTitle"), Asegurados.Count());
                DireccionEntregaTarjetaExpanded = true;
            }
            catch (Exception e) { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
        }

        /// <summary>
        /// Needs a non-null collection in which every insured has a name, surnames, an identity
        /// document and a birth date. An empty collection passes, because All is true for no
        /// elements.
        /// </summary>
        private bool CanExecuteSiguienteAseguradosCommand()
        {
            return Asegurados != null ? Asegurados.All(a => !string.IsNullOrEmpty(a.Nombre) && !string.IsNullOrEmpty(a.Apellidos) && !string.IsNullOrEmpty(a.DocumentoIdentificacion) && a.FechaNacimiento.HasValue) : false;
        }

        /// <summary>
        /// The three Expanded properties behave as an accordion: setting one to true collapses the
        /// other two. Setting a value to false triggers nothing further, so the chained assignment
        /// does not recurse.
        /// </summary>
        public bool AseguradosExpanded
        {
            get => _AseguradosExpanded;
            set
            {
                _ = SetProperty(ref _AseguradosExpanded, value);
                if (value) { DireccionEntregaTarjetaExpanded = CuentasExpanded = false; }
            }
        }

        public string AseguradosTitle
        {
            get => _AseguradosTitle;
            set
            {
                _ = SetProperty(ref _AseguradosTitle, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ModificarDatoAseguradoCommand
        {
            get => _modificarDatoAseguradoCommand ?? (_modificarDatoAseguradoCommand = new MvxAsyncCommand(async () => await ExecuteModificarDatoAseguradoCommand(), () => CanExecuteModificarDatoAseguradoCommand()));
        }

        /// <summary>
        /// Clearing AseguradosTitle withdraws the card's confirmation. Continuar stays disabled
        /// until the user presses Siguiente on the insured again.
        /// </summary>
        private async Task ExecuteModificarDatoAseguradoCommand()
        {
            try
            {
                AseguradosTitle = null;
            }
            catch (Exception e) { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
        }

        private bool CanExecuteModificarDatoAseguradoCommand()
        {
            return true;
        }

        /// <summary>
        /// When false, CanExecuteContinuarCommand skips all checks on the insured.
        /// </summary>
        public bool AseguradosVisible
        {
            get => _AseguradosVisible;
            set
            {
                _ = SetProperty(ref _AseguradosVisible, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region 2. DireccionEntregaTarjeta

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoViaCommand
        {
            get => _SeleccionarTipoViaCommand ?? (_SeleccionarTipoViaCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (tipoVia) => await ExecuteSeleccionarTipoViaCommand(tipoVia), (tipoVia) => CanExecuteSeleccionarTipoViaCommand()));
        }

        /// <summary>
        /// The selected pair comes straight from the picker and may be the Android hint entry.
        /// CanExecuteSiguienteDireccionEntregaTarjetaCommand rejects that entry.
        /// </summary>
        private async Task ExecuteSeleccionarTipoViaCommand(KeyValuePair<string, string> tipoVia)
        {
            try
            {
                TipoViaSeleccionado = tipoVia;
            }
            catch (Exception e) { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
        }

        private bool CanExecuteSeleccionarTipoViaCommand()
        {
            return true;
        }
        public IDictionary<string, string> TiposVias
        {
            get => _TiposVias;
            set
            {
                _ = SetProperty(ref _TiposVias, value);
            }
        }

        /// <summary>
        /// Like every address field setter, this one clears DireccionTarjetaTitle, so any edit
        /// after confirmation requires pressing Siguiente on the address card again before
        /// Continuar is enabled.
        /// </summary>
        public KeyValuePair<string, string>? TipoViaSeleccionado
        {
            get => _TipoViaSeleccionado;
            set
            {
                _ = SetProperty(ref _TipoViaSeleccionado, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreVia
        {
            get => _NombreVia;
            set
            {
                _ = SetProperty(ref _NombreVia, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Holds the free-text number and floor line, whether prefilled from the combined home
        /// address or typed by the user. It is stored unchanged in the insurance data.
        /// </summary>
        public string NumeroPiso
        {
            get => _NumeroPiso;
            set
            {
                _ = SetProperty(ref _NumeroPiso, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string CodigoPostal
        {
            get => _CodigoPostal;
            set
            {
                _ = SetProperty(ref _CodigoPostal, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarProvinciaCommand
        {
            get => _SeleccionarProvinciaCommand ?? (_SeleccionarProvinciaCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (Provincia) => await ExecuteSeleccionarProvinciaCommand(Provincia), (Provincia) => CanExecuteSeleccionarProvinciaCommand()));
        }

        private async Task ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> Provincia)
        {
            try
            {
                ProvinciaSeleccionada = Provincia;
            }
            catch (Exception e) { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
        }

        private bool CanExecuteSeleccionarProvinciaCommand()
        {
            return true;
        }
        public IDictionary<string, string> Provincias
        {
            get => _Provincias;
            set
            {
                _ = SetProperty(ref _Provincias, value);
            }
        }

        /// <summary>
        /// Null means no province is chosen. This is the state left by LoadDatosDireccion when the
        /// stored province name matches none of the master data names.
        /// </summary>
        public KeyValuePair<string, string>? ProvinciaSeleccionada
        {
            get => _ProvinciaSeleccionada;
            set
            {
                _ = SetProperty(ref _ProvinciaSeleccionada, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string Poblacion
        {
            get => _Poblacion;
            set
            {
                _ = SetProperty(ref _Poblacion, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SiguienteDireccionEntregaTarjetaCommand
        {
            get => _SiguienteDireccionEntregaTarjetaCommand ?? (_SiguienteDireccionEntregaTarjetaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteDireccionEntregaTarjetaCommand(), () => CanExecuteSiguienteDireccionEntregaTarjetaCommand()));
        }

        /// <summary>
        /// Builds the confirmed address summary as street type description, street, number line,
        /// then postal code, town and province separated by commas. Writing this title is what lets
        /// Continuar pass; the accounts card then opens.
        /// </summary>
        private async Task ExecuteSiguienteDireccionEntregaTarjetaCommand()
        {
            try
            {
                DireccionTarjetaTitle = $"{TipoViaSeleccionado.Value.Value} {NombreVia} {NumeroPiso}, {CodigoPostal}, {Poblacion}, {ProvinciaSeleccionada?.Value}";
                CuentasExpanded = true;
            }
            catch (Exception e) { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
        }

        /// <summary>
        /// Applies the same address checks as CanExecuteContinuarCommand: both pickers chosen and
        /// not on the AAA hint entry, and all four text fields non-empty.
        /// </summary>
        private bool CanExecuteSiguienteDireccionEntregaTarjetaCommand()
        {
            return TipoViaSeleccionado.HasValue && TipoViaSeleccionado.Value.Key != "AAA" &&
                     ProvinciaSeleccionada.HasValue && ProvinciaSeleccionada.Value.Key != "AAA" && !string.IsNullOrEmpty(NombreVia) && !string.IsNullOrEmpty(NumeroPiso) &&
                     !string.IsNullOrEmpty(CodigoPostal) &&
                     !string.IsNullOrEmpty(Poblacion);
        }
        public bool DireccionEntregaTarjetaExpanded
        {
            get => _DireccionEntregaTarjetaExpanded;
            set
            {
                _ = SetProperty(ref _DireccionEntregaTarjetaExpanded, value);
                if (value) { AseguradosExpanded = CuentasExpanded = false; }
            }
        }

        /// <summary>
        /// Bound step number of the address card, set in Initialize to 1 or 2 depending on whether
        /// the insured card is shown.
        /// </summary>
        public int DireccionEntregaTarjetaStep
        {
            get => _DireccionEntregaTarjetaStep;
            set { _ = SetProperty(ref _DireccionEntregaTarjetaStep, value); }
        }

        /// <summary>
        /// Non-empty only between a Siguiente on the address card and the next edit of any address
        /// field. CanExecuteContinuarCommand uses it as the address card's confirmation flag.
        /// </summary>
        public string DireccionTarjetaTitle
        {
            get => _DireccionTarjetaTitle;
            set
            {
                _ = SetProperty(ref _DireccionTarjetaTitle, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }


        #endregion

        #region 3. Cuentas
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set { _ = SetProperty(ref cuentas, value); }
        }

        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set { _ = SetProperty(ref cuentaSeleccionada, value); ContinuarCommand.RaiseCanExecuteChanged(); }
        }

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand()));
        }

        /// <summary>
        /// Clears IsSelected on every account before marking the chosen one, so at most one account
        /// shows as selected. The last line toggles rather than sets the card's expansion: choosing
        /// an account while the card is open collapses it.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                CuentasExpanded = !CuentasExpanded;
            }
            catch (Exception e) { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
        }

        /// <summary>
        /// Enabled only when at least one account was loaded.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }
        /// <summary>
        /// Bound step number of the accounts card, 2 or 3 depending on whether the insured card is
        /// shown.
        /// </summary>
        public int CuentasStep
        {
            get => _cuentasStep;
            set { _ = SetProperty(ref _cuentasStep, value); }
        }
        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                _ = SetProperty(ref _CuentasExpanded, value);
                if (value) { DireccionEntregaTarjetaExpanded = AseguradosExpanded = false; }
            }
        }

        /// <summary>
        /// Final action of this step. Its CanExecute is re-raised from nearly every setter, because
        /// it depends on all three cards.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        }

        /// <summary>
        /// Copies the card values into InputParameter.DatosSeguroSalud, then makes two calls in
        /// order. First it saves the project, then it simulates using the operation id that the
        /// save returned, so the simulation cannot run before the save. The simulation's own id is
        /// stored as IdOperacionFirma, and the updated data goes to the detail view. FechaEfecto,
        /// FormaPagoSeleccionada and PresupuestoSeleccionado must already be set by earlier steps:
        /// reading .Value on a null nullable throws, and that exception is passed to the error
        /// handler. IsBusyDocumento is reset in the finally block.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Relleno de datos para guardar datos en Proyecto
                InputParameter.DatosSeguroSalud.Asegurados = Asegurados;
                InputParameter.DatosSeguroSalud.TipoVia = TipoViaSeleccionado.Value.Value;
                InputParameter.DatosSeguroSalud.NombreVia = NombreVia;
                InputParameter.DatosSeguroSalud.NumeroPiso = NumeroPiso;
                InputParameter.DatosSeguroSalud.CodigoPostal = CodigoPostal;
                InputParameter.DatosSeguroSalud.Provincia = ProvinciaSeleccionada.Value.Value;
                InputParameter.DatosSeguroSalud.Poblacion = Poblacion;
                InputParameter.DatosSeguroSalud.NumeroCuenta = CuentaSeleccionada.NumCuenta;
                InputParameter.DatosSeguroSalud.NombreCuenta = CuentaSeleccionada.Alias;

                GuardarProyectoSeguroSaludRequest requestGuardarProyecto = new GuardarProyectoSeguroSaludRequest()
                {
                    FechaEfecto = InputParameter.DatosSeguroSalud.FechaEfecto.Value,
                    FormaDePago = InputParameter.DatosSeguroSalud.FormaPagoSeleccionada.Value,
                    Tomador = InputParameter.DatosSeguroSalud.Tomador,
                    Asegurados = MappingAsegurados(InputParameter.DatosSeguroSalud.Asegurados),
                    TipoProducto = InputParameter.DatosSeguroSalud.PresupuestoSeleccionado.TipoProducto,
                };

                ISegurosSaludManager _segurosSaludManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();
                GuardarProyectoSeguroSaludResponse guardarProyectoResponse = await _segurosSaludManager.GuardarProyecto(requestGuardarProyecto);

                InputParameter.DatosSeguroSalud.IdOperacionSimulacionGuardada = guardarProyectoResponse.IdOperacion;

                SimularOperacionSeguroSaludRequest requestSimulacion = new SimularOperacionSeguroSaludRequest()
                {
                    CuentaCargo = CuentaSeleccionada.NumCuenta,
                    NombreCreador = App.Usuario.NombreCompleto,
                    IdOperacion = InputParameter.DatosSeguroSalud.IdOperacionSimulacionGuardada,
                    TipoProducto = InputParameter.DatosSeguroSalud.PresupuestoSeleccionado.TipoProducto,
                };

                SimularOperacionSeguroSaludResponse simularOperacionResponse = await _segurosSaludManager.SimularSeguroSalud(requestSimulacion);

                InputParameter.DatosSeguroSalud.IdOperacionFirma = simularOperacionResponse.IdOperacion;

                ContratacionSaludDetalleViewModelArgs args = new ContratacionSaludDetalleViewModelArgs()
                {
                    Flat = _flat,
                    DatosSeguroSalud = InputParameter?.DatosSeguroSalud,
                };

                await _navigationService.Navigate<ContratacionSaludDetalleViewModel, ContratacionSaludDetalleViewModelArgs>(args);
            }
            catch (Exception e)
            { await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion"); }
            finally { IsBusyDocumento = false; }
        }

        /// <summary>
        /// Requires a chosen account, a complete address confirmed by DireccionTarjetaTitle and,
        /// only when the insured card is visible, a confirmed AseguradosTitle with every insured
        /// complete. A title clears whenever its card is edited, so this enforces pressing each
        /// card's Siguiente after the last change.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentaSeleccionada != null &&
                    TipoViaSeleccionado.HasValue && TipoViaSeleccionado.Value.Key != "AAA" &&
                    ProvinciaSeleccionada.HasValue && ProvinciaSeleccionada.Value.Key != "AAA" && !string.IsNullOrEmpty(NombreVia) && !string.IsNullOrEmpty(NumeroPiso) &&
                    !string.IsNullOrEmpty(CodigoPostal) &&
                    !string.IsNullOrEmpty(Poblacion) &&
                    !string.IsNullOrEmpty(DireccionTarjetaTitle) &&
                    (AseguradosVisible ? !string.IsNullOrEmpty(AseguradosTitle) && Asegurados.All(a => !string.IsNullOrEmpty(a.Nombre) && !string.IsNullOrEmpty(a.Apellidos) && !string.IsNullOrEmpty(a.DocumentoIdentificacion) && a.FechaNacimiento.HasValue) : true);
        }

        /// <summary>
        /// Numbers the insured from 1 in list order as Orden, with no offset for the policyholder,
        /// unlike the on-screen titles. A null or empty list yields an empty list. Each birth date
        /// is read with .Value, so an insured without one throws; CanExecuteContinuarCommand
        /// normally rules that out first.
        /// </summary>
        private IEnumerable<AseguradoSeguroSalud> MappingAsegurados(ObservableCollection<AseguradoSaludItemViewModel> asegurados)
        {
            List<AseguradoSeguroSalud> aseguradosToReturn = new List<AseguradoSeguroSalud>();

            short posicion = 1;
            if (asegurados != null && asegurados.Any())
            {
                foreach (var aseguradoI in asegurados)
                {
                    AseguradoSeguroSalud aseguradoToReturn = new AseguradoSeguroSalud()
                    {
                        DatosAdicionales = new DatosAdicionalesAseguradoSaludDto()
                        {
                            Apellidos = aseguradoI.Apellidos,
                            Nombre = aseguradoI.Nombre,
                            NumeroDocumento = aseguradoI.DocumentoIdentificacion,
                            Orden = posicion,
                        },
                        FechaNacimiento = aseguradoI.FechaNacimiento.Value,
                    };
                    posicion++;

                    aseguradosToReturn.Add(aseguradoToReturn);
                }
            }

            return aseguradosToReturn;
        }

        #endregion

        #endregion

        #region Private Variables

        #region Propertys
        /// <summary>
        /// Flat properties received with the input, or the default instance built in Initialize;
        /// they are only passed on during navigation.
        /// </summary>
        private PropiedadesFlat _flat;

        #endregion

        #region 1. AseguradosCard

        /// <summary>
        /// Backing field for Asegurados. In Initialize it is the same collection instance as
        /// InputParameter.DatosSeguroSalud.Asegurados.
        /// </summary>
        private ObservableCollection<AseguradoSaludItemViewModel> _asegurados;

        private IMvxAsyncCommand _SiguienteAseguradosCommand;

        private bool _AseguradosExpanded;

        private string _AseguradosTitle;

        private IMvxAsyncCommand _modificarDatoAseguradoCommand;

        private bool _AseguradosVisible;

        #endregion

        #region 2. DireccionEntregaTarjeta

        private IMvxAsyncCommand<KeyValuePair<string, string>> _SeleccionarTipoViaCommand;

        /// <summary>
        /// Backing field for TiposVias, keyed by street-type code with the description as value,
        /// plus the AAA hint entry on Android.
        /// </summary>
        private IDictionary<string, string> _TiposVias;

        private KeyValuePair<string, string>? _TipoViaSeleccionado;

        private string _NombreVia;

        private string _NumeroPiso;

        private string _CodigoPostal;

        private IMvxAsyncCommand<KeyValuePair<string, string>> _SeleccionarProvinciaCommand;

        private IDictionary<string, string> _Provincias;

        private KeyValuePair<string, string>? _ProvinciaSeleccionada;

        private string _Poblacion;

        private IMvxAsyncCommand _SiguienteDireccionEntregaTarjetaCommand;

        private bool _DireccionEntregaTarjetaExpanded;

        private int _DireccionEntregaTarjetaStep;

        private string _DireccionTarjetaTitle;
        #endregion

        #region 3. Cuentas
        /// <summary>
        /// Stays null when no eligible accounts were loaded. CanExecuteSeleccionarCuentaCommand
        /// checks for that case.
        /// </summary>
        private List<CuentaItemViewModel> cuentas;
        private CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private int _cuentasStep;

        private bool _CuentasExpanded;

        private IMvxAsyncCommand _continuarCommand;
        #endregion
        #endregion
    }
}
