/*
 * Runs one step of a dental insurance contracting wizard, with three collapsible sections: insured
 * persons, card delivery address and charge account. Initialize fills these sections from the
 * input arguments, the user's home address, master lists of street types and provinces, and the
 * user's accounts. The insured section appears only when the input already carries insured
 * persons, and that shifts the step numbers of the other two sections. Every address field setter
 * clears that section's summary title and re-raises CanExecute, so ContinuarCommand enables only
 * after each section's next command has rebuilt its title. ContinuarCommand copies the fields into
 * InputParameter.DatosSeguroDental, saves a project, simulates it and navigates to the detail
 * view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using TorteZa.Core.JaltatixManagers.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter.DatosSeguroDental is read during Initialize, filled in ContinuarCommand and
    /// then passed on in the detail view's arguments.
    /// </summary>
    public class ContratacionDentalViewModel : BaseReturnableWizardViewModel<ContratacionDentalViewModelArgs>
    {
        /// <summary>
        /// Set at the end of Initialize, from the input Flat or a default, and forwarded to the
        /// detail view. It stays null if Initialize fails before that assignment.
        /// </summary>
        private PropiedadesFlat _flat;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region Asegurados

        private ObservableCollection<AseguradoDentalItemViewModel> _asegurados;
        /// <summary>
        /// Both commands check every insured person's fields, so both are re-raised here. This
        /// fires only when the collection is replaced, not when an item is edited.
        /// </summary>
        public ObservableCollection<AseguradoDentalItemViewModel> Asegurados
        {
            get => _asegurados;
            set
            {
                SetProperty(ref _asegurados, value);
                SiguienteAseguradosCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _SiguienteAseguradosCommand;
        /// <summary>
        /// Initialize also assigns this command to each insured item's ContinuarCommand, so
        /// confirming from any item runs the same check and action.
        /// </summary>
        public IMvxAsyncCommand SiguienteAseguradosCommand => _SiguienteAseguradosCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteAseguradosCommand(), () => CanExecuteSiguienteAseguradosCommand());

        /// <summary>
        /// Writes the summary title from the count (two insured persons format the localized text
        /// with 2) and opens the address section. Opening that section collapses this one through
        /// its setter.
        /// </summary>
        private async Task ExecuteSiguienteAseguradosCommand()
        {
            try
            {
                AseguradosTitle = string.Format(GetLocalizedText("AseguradosTitle"), Asegurados.Count());
                DireccionEntregaTarjetaExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Requires a non-null collection in which every item has a name, surnames, an identity
        /// document and a birth date. An empty collection passes, because All over no items is
        /// true.
        /// </summary>
        private bool CanExecuteSiguienteAseguradosCommand() { if (Asegurados != null) return Asegurados.All(a => !string.IsNullOrEmpty(a.Nombre) && !string.IsNullOrEmpty(a.Apellidos) && !string.IsNullOrEmpty(a.DocumentoIdentificacion) && a.FechaNacimiento != null); return false; }

        private bool _AseguradosExpanded;
        /// <summary>
        /// Setting true collapses the other two sections. Setting false touches nothing else, so
        /// the three setters never recurse into one another.
        /// </summary>
        public bool AseguradosExpanded
        {
            get => _AseguradosExpanded;
            set
            {
                SetProperty(ref _AseguradosExpanded, value);
                // Descontraer las demás
                if (value == true)
                {
                    // The chained assignment sets CuentasExpanded first and then
                    // DireccionEntregaTarjetaExpanded, both to false.
                    DireccionEntregaTarjetaExpanded = CuentasExpanded = false;
                }
            }
        }

        private string _AseguradosTitle;
        /// <summary>
        /// Marks the insured section as confirmed. Null means it must be confirmed again, and
        /// ContinuarCommand needs it non-empty whenever AseguradosVisible is true.
        /// </summary>
        public string AseguradosTitle
        {
            get => _AseguradosTitle;
            set
            {
                SetProperty(ref _AseguradosTitle, value); ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _modificarDatoAseguradoCommand;
        public IMvxAsyncCommand ModificarDatoAseguradoCommand => _modificarDatoAseguradoCommand ??= new MvxAsyncCommand(async () => await ExecuteModificarDatoAseguradoCommand(), () => CanExecuteModificarDatoAseguradoCommand());

        /// <summary>
        /// Clearing the title disables ContinuarCommand until SiguienteAseguradosCommand runs
        /// again. Initialize hands this command to each insured item.
        /// </summary>
        private async Task ExecuteModificarDatoAseguradoCommand()
        {
            try
            {
                AseguradosTitle = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteModificarDatoAseguradoCommand() { return true; }

        private bool _AseguradosVisible;
        /// <summary>
        /// True only when the input carried insured persons. When false, ContinuarCommand skips
        /// every insured check.
        /// </summary>
        public bool AseguradosVisible
        {
            get => _AseguradosVisible;
            set
            {
                SetProperty(ref _AseguradosVisible, value); ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Direccion Entrega Tarjeta
        private IMvxAsyncCommand<KeyValuePair<string, string>> _SeleccionarTipoViaCommand;
        /// <summary>
        /// The argument is a code/description pair taken from TiposVias. Storing it goes through
        /// the TipoViaSeleccionado setter, which invalidates the address summary.
        /// </summary>
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoViaCommand => _SeleccionarTipoViaCommand ??= new MvxAsyncCommand<KeyValuePair<string, string>>(async (tipoVia) => await ExecuteSeleccionarTipoViaCommand(tipoVia), (tipoVia) => CanExecuteSeleccionarTipoViaCommand());

        private async Task ExecuteSeleccionarTipoViaCommand(KeyValuePair<string, string> tipoVia)
        {
            try
            {
                TipoViaSeleccionado = tipoVia;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTipoViaCommand() { return true; }

        private IDictionary<string, string> _TiposVias;
        /// <summary>
        /// Maps street type codes to descriptions. LoadTiposViasProvincias fills it, and on Android
        /// its first entry is the "AAA" hint.
        /// </summary>
        public IDictionary<string, string> TiposVias
        {
            get => _TiposVias;
            set
            {
                SetProperty(ref _TiposVias, value);
            }
        }

        private KeyValuePair<string, string>? _TipoViaSeleccionado;
        /// <summary>
        /// Null, or a pair whose key is "AAA", counts as no selection in both CanExecute checks.
        /// Every address setter in this region follows the same three steps: store, clear the
        /// title, re-raise.
        /// </summary>
        public KeyValuePair<string, string>? TipoViaSeleccionado
        {
            get => _TipoViaSeleccionado;
            set
            {
                SetProperty(ref _TipoViaSeleccionado, value);
                // Any edit after the address was confirmed clears the summary, so ContinuarCommand
                // stays disabled until SiguienteDireccionEntregaTarjetaCommand rebuilds it.
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _NombreVia;
        public string NombreVia
        {
            get => _NombreVia;
            set
            {
                SetProperty(ref _NombreVia, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _NumeroPiso;
        public string NumeroPiso
        {
            get => _NumeroPiso;
            set
            {
                SetProperty(ref _NumeroPiso, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _CodigoPostal;
        public string CodigoPostal
        {
            get => _CodigoPostal;
            set
            {
                SetProperty(ref _CodigoPostal, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<KeyValuePair<string, string>> _SeleccionarProvinciaCommand;
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarProvinciaCommand => _SeleccionarProvinciaCommand ??= new MvxAsyncCommand<KeyValuePair<string, string>>(async (Provincia) => await ExecuteSeleccionarProvinciaCommand(Provincia), (Provincia) => CanExecuteSeleccionarProvinciaCommand());

        private async Task ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> Provincia)
        {
            try
            {
                ProvinciaSeleccionada = Provincia;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarProvinciaCommand() { return true; }

        private IDictionary<string, string> _Provincias;
        /// <summary>
        /// Maps province codes to names, with the same "AAA" hint entry on Android.
        /// LoadDatosDireccion searches it by name.
        /// </summary>
        public IDictionary<string, string> Provincias
        {
            get => _Provincias;
            set
            {
                SetProperty(ref _Provincias, value);
            }
        }

        private KeyValuePair<string, string>? _ProvinciaSeleccionada;
        /// <summary>
        /// Follows the same validity rule as TipoViaSeleccionado: null or the "AAA" key means no
        /// province is chosen.
        /// </summary>
        public KeyValuePair<string, string>? ProvinciaSeleccionada
        {
            get => _ProvinciaSeleccionada;
            set
            {
                SetProperty(ref _ProvinciaSeleccionada, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _Poblacion;
        public string Poblacion
        {
            get => _Poblacion;
            set
            {
                SetProperty(ref _Poblacion, value);
                DireccionTarjetaTitle = null;
                SiguienteDireccionEntregaTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _SiguienteDireccionEntregaTarjetaCommand;
        public IMvxAsyncCommand SiguienteDireccionEntregaTarjetaCommand => _SiguienteDireccionEntregaTarjetaCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteDireccionEntregaTarjetaCommand(), () => CanExecuteSiguienteDireccionEntregaTarjetaCommand());

        private async Task ExecuteSiguienteDireccionEntregaTarjetaCommand()
        {
            try
            {
                // Built from the descriptions, not the codes. For example, "Street", "Main", "3",
                // "28001", "Town" and "Province" give "Street Main 3, 28001, Town, Province".
                // CanExecute requires both selections, which guards the .Value reads.
                DireccionTarjetaTitle = $"{TipoViaSeleccionado.Value.Value} {NombreVia} {NumeroPiso}, {CodigoPostal}, {Poblacion}, {ProvinciaSeleccionada.Value.Value}";
                // Opening the accounts section collapses the address section through the setter.
                CuentasExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Both selections must be present and not the "AAA" hint, and street name, number, postal
        /// code and town must all be non-empty.
        /// </summary>
        private bool CanExecuteSiguienteDireccionEntregaTarjetaCommand() { if (TipoViaSeleccionado != null) { if (TipoViaSeleccionado.Value.Key != "AAA") { if (ProvinciaSeleccionada != null) { if (ProvinciaSeleccionada.Value.Key != "AAA" && !string.IsNullOrEmpty(NombreVia) && !string.IsNullOrEmpty(NumeroPiso) && !string.IsNullOrEmpty(CodigoPostal)) return !string.IsNullOrEmpty(Poblacion); } } } return false; }

        private bool _DireccionEntregaTarjetaExpanded;
        public bool DireccionEntregaTarjetaExpanded
        {
            get => _DireccionEntregaTarjetaExpanded;
            set
            {
                SetProperty(ref _DireccionEntregaTarjetaExpanded, value);
                // Descontraer las demás
                if (value == true)
                {
                    AseguradosExpanded = CuentasExpanded = false;
                }
            }
        }

        private int _DireccionEntregaTarjetaStep;
        /// <summary>
        /// Holds the section's step number: 2 when the insured section is shown, 1 otherwise. Only
        /// Initialize assigns it.
        /// </summary>
        public int DireccionEntregaTarjetaStep
        {
            get => _DireccionEntregaTarjetaStep;
            set
            {
                SetProperty(ref _DireccionEntregaTarjetaStep, value);
            }
        }

        private string _DireccionTarjetaTitle;
        public string DireccionTarjetaTitle
        {
            get => _DireccionTarjetaTitle;
            set
            {
                SetProperty(ref _DireccionTarjetaTitle, value); ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Elegir Cuentas

        private List<CuentaItemViewModel> cuentas;
        /// <summary>
        /// A plain List set once by LoadCuentas. It stays null when the user has no accounts, which
        /// keeps SeleccionarCuentaCommand disabled.
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        private CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand());

        /// <summary>
        /// Clears IsSelected on every account and then flags the tapped one, so only one account is
        /// marked. CuentasExpanded is toggled, so the section collapses if it was open and opens if
        /// it was closed.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var _cuenta in Cuentas)
                {
                    _cuenta.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                CuentasExpanded = !CuentasExpanded;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand() { return Cuentas != null && Cuentas.Any(); }

        private int _cuentasStep;
        /// <summary>
        /// Holds the section's step number: 3 when insured persons are shown, 2 otherwise.
        /// </summary>
        public int CuentasStep
        {
            get => _cuentasStep;
            set
            {
                SetProperty(ref _cuentasStep, value);
            }
        }

        private bool _CuentasExpanded;
        /// <summary>
        /// Opening this section collapses the insured and address sections.
        /// </summary>
        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                // Descontraer las demás
                if (value == true)
                {
                    DireccionEntregaTarjetaExpanded = AseguradosExpanded = false;
                }
            }
        }

        #endregion

        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Nearly every setter in this class re-raises this command, because its CanExecute depends
        /// on all three sections.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Reset in finally, so the busy flag clears on success and on error alike.
                IsBusyDocumento = true;

                InputParameter.DatosSeguroDental.Asegurados = Asegurados;

                // Street type and province are stored as descriptions, not codes.
                InputParameter.DatosSeguroDental.TipoVia = TipoViaSeleccionado.Value.Value;
                InputParameter.DatosSeguroDental.NombreVia = NombreVia;
                InputParameter.DatosSeguroDental.NumeroPiso = NumeroPiso;
                InputParameter.DatosSeguroDental.CodigoPostal = CodigoPostal;
                InputParameter.DatosSeguroDental.Provincia = ProvinciaSeleccionada.Value.Value;
                InputParameter.DatosSeguroDental.Poblacion = Poblacion;

                InputParameter.DatosSeguroDental.NumeroCuenta = CuentaSeleccionada.NumCuenta;
                InputParameter.DatosSeguroDental.NombreCuenta = CuentaSeleccionada.Alias;


                // FechaEfecto and FormaPagoSeleccionada are read with .Value. A missing value
                // throws and ends in HandleTalvotixError before any call is made.
                var request = new GuardarProyectoSeguroDentalRequest
                {
                   FechaEfecto = InputParameter.DatosSeguroDental.FechaEfecto.Value,
                   FormaDePago = InputParameter.DatosSeguroDental.FormaPagoSeleccionada.Value,
                   Tomador = InputParameter.DatosSeguroDental.Tomador,
                   Asegurados = MappingAsegurados(InputParameter.DatosSeguroDental.Asegurados)
                };

                // The calls must run in this order: the simulation request needs the IdOperacion
                // returned by the save, and the simulation returns a separate id kept as
                // IdOperacionFirma.
                var _segurosDentalManager = Mvx.IoCProvider.Resolve<ISegurosDentalManager>();
                var response = await _segurosDentalManager.GuardarProyectoSeguroDental(request);
                InputParameter.DatosSeguroDental.IdOperacionSimulacionGuardada = response.IdOperacion;

                var requestSimular = new SimularOperacionSeguroDentalRequest
                {
                    CuentaCargo = CuentaSeleccionada.NumCuenta,
                    NombreCreador = App.Usuario.NombreCompleto,
                    IdOperacion = InputParameter.DatosSeguroDental.IdOperacionSimulacionGuardada
                };

                var responseSimular = await _segurosDentalManager.SimularOperacionSeguroDental(requestSimular);
                InputParameter.DatosSeguroDental.IdOperacionFirma = responseSimular.IdOperacion;

                var args = new ContratacionDentalDetalleViewModelArgs()
                {
                    Flat = _flat,
                    DatosSeguroDental = InputParameter?.DatosSeguroDental
                };

                // Navigation happens only if both service calls succeed. Any exception goes to
                // HandleTalvotixError and the view stays on this step.
                await _navigationService.Navigate<ContratacionDentalDetalleViewModel, ContratacionDentalDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Needs an account, a valid address (same rule as the address next command) and a
        /// non-empty DireccionTarjetaTitle. A fully filled address whose next command was never run
        /// still returns false. With insured persons shown, it also needs AseguradosTitle and
        /// complete data for every insured person.
        /// </summary>
        private bool CanExecuteContinuarCommand() 
        {
            if(CuentaSeleccionada != null)
            {
                if (TipoViaSeleccionado != null)
                {
                    if (TipoViaSeleccionado.Value.Key != "AAA")
                    {
                        if (ProvinciaSeleccionada != null)
                        {
                            if (ProvinciaSeleccionada.Value.Key != "AAA" && !string.IsNullOrEmpty(NombreVia) && !string.IsNullOrEmpty(NumeroPiso) && !string.IsNullOrEmpty(CodigoPostal) && !string.IsNullOrEmpty(Poblacion) && !string.IsNullOrEmpty(DireccionTarjetaTitle))
                            {
                                if(AseguradosVisible == true)
                                {
                                    if (!string.IsNullOrEmpty(AseguradosTitle))
                                    {
                                        return Asegurados.All(a => 
                                        !string.IsNullOrEmpty(a.Nombre) && 
                                        !string.IsNullOrEmpty(a.Apellidos) &&
                                        !string.IsNullOrEmpty(a.DocumentoIdentificacion) &&
                                        a.FechaNacimiento != null);
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return true;
                            }
                        }
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Dependencies are resolved from Mvx.IoCProvider inside the methods that use them, so the
        /// constructor takes no arguments.
        /// </summary>
        public ContratacionDentalViewModel() { }

        public override async Task Initialize()
        {
            // Runs before the busy flag is set, outside the try, so failures in the base class are
            // not routed to HandleTalvotixError here.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The presence of input insured persons decides the layout. Either they come first
                // and address and accounts become steps 2 and 3, or the address section opens
                // first as step 1.
                if (InputParameter?.DatosSeguroDental?.Asegurados != null && InputParameter.DatosSeguroDental.Asegurados.Any())
                {
                    AseguradosVisible = true;

                    DireccionEntregaTarjetaStep = 2;

                    CuentasStep = 3;

                    // When the policy holder is also insured, numbering starts at 2. For example,
                    // two items with TomadorIgualAsegurado true get 2 and 3; with false they get 1
                    // and 2.
                    var iterator = (InputParameter.DatosSeguroDental.Tomador?.TomadorIgualAsegurado ?? false) ? 1 : 0;
                    var i = 1;
                    foreach (var a in InputParameter.DatosSeguroDental.Asegurados)
                    {
                        a.Titulo = string.Format(GetLocalizedText("Asegurado"), i + iterator);

                        a.NombreTitulo = GetLocalizedText("Nombre");
                        a.NombreHint = GetLocalizedText("NombreHint");
                        a.ApellidosTitulo = GetLocalizedText("Apellidos");
                        a.ApellidosHint = GetLocalizedText("ApellidosHint");
                        a.DocumentoIdentificacionTitulo = GetLocalizedText("NIF");
                        a.DocumentoIdentificacionHint = GetLocalizedText("NIFHint");
                        a.FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento");
                        a.FechaNacimientoHint = GetLocalizedText("FechaNacimientoHint");

                        // Each item shares this view model's commands, so confirming or editing
                        // from an item updates the summary here.
                        a.ContinuarCommand = SiguienteAseguradosCommand;
                        a.ModificarDatoAseguradoCommand = ModificarDatoAseguradoCommand;
                        i++;
                    }
                    Asegurados = InputParameter?.DatosSeguroDental?.Asegurados;
                    // Opens the insured section, which collapses the others through the setter.
                    AseguradosExpanded = true;
                }
                else
                {
                    AseguradosVisible = false;

                    DireccionEntregaTarjetaExpanded = true;
                    DireccionEntregaTarjetaStep = 1;

                    CuentasStep = 2;
                }

                var manager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                // The address is fetched before the master lists, but LoadDatosDireccion must run
                // after LoadTiposViasProvincias because it looks up TiposVias and Provincias.
                GetDatosDomicilioResponse infoDomicilio = await manager.ObtenerDatosDomicilio();
                await LoadTiposViasProvincias();

                LoadDatosDireccion(infoDomicilio);

                await LoadCuentas();

                // Falls back to a Flat whose ProcessOrigin is a fixed text when the input provides
                // none.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
            }
            catch (Exception ex)
            {
                // Passes navigateBack: true, unlike the command handlers, so a load failure is
                // reported with that flag set.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Every assignment here goes through a setter that clears DireccionTarjetaTitle, so a
        /// prefilled address still needs the next command before ContinuarCommand enables.
        /// </summary>
        private void LoadDatosDireccion(GetDatosDomicilioResponse infoDomicilio)
        {
            // FirstOrDefault over the dictionary returns a default pair with a null Key, not null,
            // when nothing matches. That is why the Key is checked as well as null before falling
            // back to the "CL" entry.
            TipoViaSeleccionado = TiposVias.FirstOrDefault(tipo => tipo.Key == infoDomicilio.TipoVia);
            if (TipoViaSeleccionado == null || TipoViaSeleccionado.Value.Key == null)
            {
                TipoViaSeleccionado = TiposVias.FirstOrDefault(tipo => tipo.Key == "CL");
            }
            NombreVia = infoDomicilio.Calle;
            // Joins the parts with ", " except Puerta, which is appended directly. For example,
            // Numero 12, Portal "B", no Escalera, Piso "3" and Puerta "A" give "12, B, 3A".
            NumeroPiso = infoDomicilio.Numero.HasValue ? infoDomicilio.Numero.ToString() : string.Empty;
            NumeroPiso += (!string.IsNullOrEmpty(infoDomicilio.Portal) ? ", " + infoDomicilio.Portal : string.Empty);
            NumeroPiso += (!string.IsNullOrEmpty(infoDomicilio.Escalera) ? ", " + infoDomicilio.Escalera : string.Empty);
            NumeroPiso += (!string.IsNullOrEmpty(infoDomicilio.Piso) ? ", " + infoDomicilio.Piso : string.Empty);
            NumeroPiso += (!string.IsNullOrEmpty(infoDomicilio.Puerta) ? infoDomicilio.Puerta : string.Empty);
            CodigoPostal = infoDomicilio.CodigoPostal;
            // Matched by province name, not code. An unmatched name leaves no province selected.
            var provincia = Provincias.FirstOrDefault(tipo => tipo.Value == infoDomicilio.Provincia);
            // Turns the default pair with a null Key into a real null, so an unmatched province
            // reads as no selection.
            ProvinciaSeleccionada = provincia.Key != null ? provincia : (KeyValuePair<string, string>?)null;
            Poblacion = infoDomicilio.Localidad;
        }

        /// <summary>
        /// Builds both dictionaries from one master data call. Dictionary.Add throws on a duplicate
        /// code, and Initialize's catch handles that.
        /// </summary>
        private async Task LoadTiposViasProvincias()
        {
            var manager = Mvx.IoCProvider.Resolve<ISegurosDentalManager>();
            var datosMaestros = await manager.ObtenerDatosMaestros();

            Dictionary<string, string> provincias = new Dictionary<string, string>();
            // The hint entry is added first and only on Android, under the "AAA" key that the
            // validity checks reject.
            if (App.IsAndroid())
            {
                provincias.Add("AAA", GetLocalizedText("ProvinciaHint"));
            }
            foreach (ProvinciaDto provincia in datosMaestros.Provincias)
            {
                provincias.Add(provincia.CodigoProvincia, provincia.NombreProvincia);
            }
            Provincias = provincias;

            Dictionary<string, string> tiposViasDictionary = new Dictionary<string, string>();
            if (App.IsAndroid())
            {
                tiposViasDictionary.Add("AAA", GetLocalizedText("TipoViaHint"));
            }
            foreach (TipoVia tipo in datosMaestros.TiposVia)
            {
                tiposViasDictionary.Add(tipo.Codigo, tipo.Descripcion);
            }
            TiposVias = tiposViasDictionary;
        }

        /// <summary>
        /// Keeps only accounts that are both operable and consultable, then passes them to the
        /// manager's MappingSoloCuentasCorrientes. A null or empty result leaves Cuentas unchanged.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentas = await cuentasManager.GetMisCuentas();
            if (cuentas != null && cuentas.Any())
            {
                Cuentas = cuentasManager.MappingSoloCuentasCorrientes(cuentas.Where(c => c.EsOperable && c.EsConsultable).ToList());                
            }
        }   

        /// <summary>
        /// Maps each item in collection order with Orden counting from 1, so three insured persons
        /// get 1, 2 and 3. A null or empty collection yields an empty list.
        /// </summary>
        private IEnumerable<AseguradoDental> MappingAsegurados(ObservableCollection<AseguradoDentalItemViewModel> asegurados) 
        { 
            var result = new List<AseguradoDental>(); 
            var orden = (short)1; 
            if (asegurados != null && asegurados.Any()) 
            { 
                foreach (var asegurado in asegurados) 
                { 
                    var newAsegurado = new AseguradoDental
                    { 
                        DatosAdicionales = new() 
                        { 
                            Apellidos = asegurado.Apellidos,
                            Nombre = asegurado.Nombre,
                            NumeroDocumento = asegurado.DocumentoIdentificacion,
                            Orden = orden 
                        }, 
                        FechaNacimiento = asegurado.FechaNacimiento.Value 
                    }; 
                    orden++; 
                    result.Add(newAsegurado); 
                } 
            } 
            return result; 
        }

    }
}
