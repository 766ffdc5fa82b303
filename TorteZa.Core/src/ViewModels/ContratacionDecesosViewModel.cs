/*
 * Runs one step of an insurance contracting wizard as three sections shown in order: a yes/no
 * health question, an optional form for each insured person taken from the input parameter, and a
 * choice among the user's operable accounts. Initialize labels each AseguradoDecesosItemViewModel
 * and wires it to this view model's commands, so edits inside an item refresh the parent's
 * CanExecute state and reset the account choice. Answering the health question resets every later
 * section; a no leads to a separate screen and a yes unlocks the next section. ContinuarCommand
 * writes the answers back into InputParameter.DatosSeguroDecesos, saves a project, simulates it
 * with the returned operation id, stores both ids and navigates to the documentation screen. The
 * three Expanded setters keep at most one section open, because setting any of them true sets the
 * other two false.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosViewModel : BaseReturnableWizardViewModel<ContratacionDecesosViewModelArgs>
    {
        public ContratacionDecesosViewModel() { }
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Runs the base initialization before reading InputParameter, and keeps IsBusy set for the
        /// whole setup.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = this.GetLocalizedText("Title");

                // The insured section is shown only when the input carries at least one insured.
                // CuentasStep then becomes 3, and otherwise the account section is step 2.
                if (InputParameter?.DatosSeguroDecesos?.Asegurados != null && InputParameter.DatosSeguroDecesos.Asegurados.Any())
                {
                    this.AseguradosVisible = true;
                    this.CuentasStep = 3;

                    // When the policyholder is also an insured person, numbering starts at 2. With
                    // two items and TomadorIgualAsegurado true, the titles are formatted with 2
                    // and 3. A null Tomador or a false flag gives 1 and 2.
                    int offset = (this.InputParameter.DatosSeguroDecesos.Tomador?.TomadorIgualAsegurado ?? false) != false ? 1 : 0;

                    int i = 1;
                    foreach (var asegurado in InputParameter.DatosSeguroDecesos.Asegurados)
                    {
                        asegurado.Titulo = string.Format(this.GetLocalizedText("Asegurado"), i + offset);
                        asegurado.NombreTitulo = this.GetLocalizedText("Nombre");
                        asegurado.NombreHint = this.GetLocalizedText("NombreHint");
                        asegurado.ApellidosTitulo = this.GetLocalizedText("Apellidos");
                        asegurado.ApellidosHint = this.GetLocalizedText("ApellidosHint");
                        asegurado.DocumentoIdentificacionTitulo = this.GetLocalizedText("DocumentoIdentificacion");
                        asegurado.DocumentoIdentificacionHint = this.GetLocalizedText("DocumentoIdentificacionHint");
                        asegurado.FechaNacimientoTitulo = this.GetLocalizedText("FechaNacimiento");
                        asegurado.FechaNacimientoHint = this.GetLocalizedText("FechaNacimientoHint");

                        // The getters cache their commands, so each item gets the same instances
                        // the view binds to. An item's RaiseCanExecuteChanged therefore reaches
                        // the parent's button.
                        asegurado.ContinuarCommand = this.SiguienteAseguradosCommand;
                        asegurado.ModificarDatoAseguradoCommand = this.ModificarDatoAseguradoCommand;

                        i++;
                    }

                    // Assigned after the loop so that the setter's CanExecute refresh sees fully
                    // wired items.
                    Asegurados = InputParameter?.DatosSeguroDecesos?.Asegurados;
                }
                else
                {
                    this.AseguradosVisible = false;
                    this.CuentasStep = 2;
                }

                // Accounts are loaded in both branches. If LoadCuentas throws, the health section
                // isn't opened, _flat isn't set, and the exception goes to HandleTalvotixError.
                await LoadCuentas();

                this.CuestionarioSaludExpanded = true;

                // Falls back to a new PropiedadesFlat with a fixed ProcessOrigin when the input
                // has none. _flat is passed as Flat to both screens this view model navigates to.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Resolves ICuentasManager from the MvvmCross container on each call, keeps only accounts
        /// that are both operable and consultable, and maps them to items. On a null or empty
        /// result Cuentas keeps its previous value, which is null on first load, and
        /// SeleccionarCuentaCommand then stays disabled.
        /// </summary>
        private async Task LoadCuentas()
        {
            ICuentasManager _cuentasManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>();

            var cuentasCorrientes = await _cuentasManager.GetMisCuentas();
            bool tienecuentascorrientes = cuentasCorrientes != null && cuentasCorrientes.Any();

            // Si tiene cuentas corrientes, se crea el listado
            if (tienecuentascorrientes)
            {
                var ccCorrientesFilter = cuentasCorrientes.Where(c => c.EsOperable && c.EsConsultable);
                Cuentas = _cuentasManager.MappingSoloCuentasCorrientes(ccCorrientesFilter.ToList());
            }
        }

        private PropiedadesFlat _flat;

        #region Cuestonario Salud

        /// <summary>
        /// Stays null until the user answers, which keeps SiguienteCuestionarioSaludCommand
        /// disabled.
        /// </summary>
        private bool? _AseguradosEnBuenEstado;
        public bool? AseguradosEnBuenEstado
        {
            get => this._AseguradosEnBuenEstado;
            set
            {
                // Both commands read this value in their CanExecute, so both are refreshed after
                // every change.
                SetProperty(ref this._AseguradosEnBuenEstado, value);
                this.SiguienteCuestionarioSaludCommand.RaiseCanExecuteChanged();
                this.ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarAseguradosEnBuenEstadoCommand;
        public IMvxCommand<bool> SeleccionarAseguradosEnBuenEstadoCommand
        {
            get => _seleccionarAseguradosEnBuenEstadoCommand = _seleccionarAseguradosEnBuenEstadoCommand
                    ?? new MvxCommand<bool>((bool opcion) => ExecuteSeleccionarAseguradosEnBuenEstadoCommand(opcion));
        }
        /// <summary>
        /// A new health answer invalidates the later sections. Both sections are disabled and the
        /// insured summary title is removed. Each item's name, surnames and document are cleared,
        /// and every account is deselected, so the steps must be repeated. Clearing an item's
        /// fields also runs that item's ModificarDatoAseguradoCommand, which repeats the account
        /// reset.
        /// </summary>
        private void ExecuteSeleccionarAseguradosEnBuenEstadoCommand(bool opcion)
        {

            AseguradosEnBuenEstado = opcion;
            this.AseguradosEnabled = this.CuentasEnabled = false;

            AseguradosTitle = null;

            if (this.Asegurados != null)
            {
                foreach (var asegurado in this.Asegurados)
                {
                    asegurado.Nombre = asegurado.Apellidos = asegurado.DocumentoIdentificacion = null;
                }
            }

            this.CuentaSeleccionada = null;
            if (this.Cuentas != null)
            {
                foreach (var cuenta in this.Cuentas)
                {
                    cuenta.IsSelected = false;
                }
            }
        }


        private IMvxAsyncCommand _SiguienteCuestionarioSaludCommand;
        public IMvxAsyncCommand SiguienteCuestionarioSaludCommand
        {
            get => _SiguienteCuestionarioSaludCommand = _SiguienteCuestionarioSaludCommand
                ?? new MvxAsyncCommand(ExecuteSiguienteCuestionarioSaludCommand, CanExecuteSiguienteCuestionarioSaludCommand);
        }

        /// <summary>
        /// Value is read without a check because CanExecute enables the command only once the
        /// answer has a value.
        /// </summary>
        private async Task ExecuteSiguienteCuestionarioSaludCommand()
        {
            try
            {
                // A yes opens the insured section when it is shown, and otherwise goes straight to
                // accounts. Each section is enabled and expanded together, and the Expanded setter
                // collapses the other sections.
                if (this.AseguradosEnBuenEstado.Value)
                {
                    if (this.AseguradosVisible)
                    {
                        this.AseguradosEnabled = this.AseguradosExpanded = true;
                        return;
                    }
                    else
                    {
                        this.CuentasEnabled = this.CuentasExpanded = true;
                        return;
                    }
                }
                else
                {
                    // A no navigates to ContratacionDecesosNoRealizableAppViewModel, passing only
                    // _flat.
                    ContratacionDecesosNoRealizableAppViewModelArgs navArgs = new ContratacionDecesosNoRealizableAppViewModelArgs { Flat = _flat };
                    await this._navigationService.Navigate<ContratacionDecesosNoRealizableAppViewModel, ContratacionDecesosNoRealizableAppViewModelArgs>(navArgs);
                }
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteSiguienteCuestionarioSaludCommand()
        {
            return this.AseguradosEnBuenEstado.HasValue;
        }

        private bool _CuestionarioSaludExpanded;
        public bool CuestionarioSaludExpanded
        {
            get { return _CuestionarioSaludExpanded; }
            set
            {
                SetProperty(ref _CuestionarioSaludExpanded, value);
                // Opening this section closes the other two. Closing it changes nothing else, so
                // the three setters never set one another to true.
                if (value)
                {
                    this.AseguradosExpanded = this.CuentasExpanded = false;
                }
            }
        }

        #endregion

        #region Asegurados
        private ObservableCollection<AseguradoDecesosItemViewModel> _asegurados;
        public ObservableCollection<AseguradoDecesosItemViewModel> Asegurados
        {
            get { return _asegurados; }
            set
            {
                // Replacing the collection refreshes both commands whose CanExecute reads it.
                // Edits inside items are refreshed by the items' own setters instead.
                SetProperty(ref _asegurados, value);
                this.SiguienteAseguradosCommand.RaiseCanExecuteChanged();
                this.ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _SiguienteAseguradosCommand;
        public IMvxAsyncCommand SiguienteAseguradosCommand
        {
            get => _SiguienteAseguradosCommand = _SiguienteAseguradosCommand
                ?? new MvxAsyncCommand(ExecuteSiguienteAseguradosCommand, CanExecuteSiguienteAseguradosCommand);
        }

        private async Task ExecuteSiguienteAseguradosCommand()
        {
            try
            {
                // Fills the localized AseguradosTitle format with the item count, e.g. 2 for two
                // items. It then enables and opens the account section, which collapses the
                // insured one.
                AseguradosTitle = string.Format(GetLocalizedText("AseguradosTitle"), Asegurados.Count());
                CuentasEnabled = CuentasExpanded = true;

            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        /// <summary>
        /// Every item needs a non-empty name, surnames and document plus a birth date. A null
        /// collection disables the command, while an empty one passes because All is true on no
        /// elements.
        /// </summary>
        private bool CanExecuteSiguienteAseguradosCommand()
        {
            if (Asegurados != null)
            {
                return Asegurados.All(a =>
                    !string.IsNullOrEmpty(a.Nombre) &&
                    !string.IsNullOrEmpty(a.Apellidos) &&
                    !string.IsNullOrEmpty(a.DocumentoIdentificacion) &&
                    a.FechaNacimiento.HasValue);
            }
            return false;
        }


        /// <summary>
        /// Set true only by a yes to the health question when the insured section is shown. Set
        /// false again whenever the health answer changes.
        /// </summary>
        private bool _aseguradosEnabled;
        public bool AseguradosEnabled
        {
            get { return this._aseguradosEnabled; }
            set
            {
                SetProperty(ref this._aseguradosEnabled, value);
            }
        }

        private bool _AseguradosExpanded;
        public bool AseguradosExpanded
        {
            get { return _AseguradosExpanded; }
            set
            {
                SetProperty(ref _AseguradosExpanded, value);
                if (value)
                {
                    this.CuestionarioSaludExpanded = this.CuentasExpanded = false;
                }
            }
        }

        /// <summary>
        /// Summary set by SiguienteAseguradosCommand and cleared to null whenever the health answer
        /// or an item's name, surnames or document changes.
        /// </summary>
        private string _AseguradosTitle;
        public string AseguradosTitle
        {
            get { return _AseguradosTitle; }
            set { SetProperty(ref _AseguradosTitle, value); }
        }

        IMvxAsyncCommand _modificarDatoAseguradoCommand;
        public IMvxAsyncCommand ModificarDatoAseguradoCommand
        {
            get => _modificarDatoAseguradoCommand = _modificarDatoAseguradoCommand
                ?? new MvxAsyncCommand(ExecuteModificarDatoAseguradoCommand, CanExecuteModificarDatoAseguradoCommand);
        }

        /// <summary>
        /// Run by an item whenever its name, surnames or document changes. It clears the summary
        /// title, disables the account section and deselects every account, and nulling
        /// CuentaSeleccionada disables ContinuarCommand. When the insured section is shown, only
        /// SiguienteAseguradosCommand enables accounts again.
        /// </summary>
        private async Task ExecuteModificarDatoAseguradoCommand()
        {
            try
            {
                AseguradosTitle = null;

                this.CuentasEnabled = false;
                this.CuentaSeleccionada = null;
                if (this.Cuentas != null)
                {
                    foreach (var cuenta in this.Cuentas)
                    {
                        cuenta.IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteModificarDatoAseguradoCommand()
        {
            return true;
        }


        private bool _AseguradosVisible;
        public bool AseguradosVisible
        {
            get { return _AseguradosVisible; }
            set
            {
                SetProperty(ref this._AseguradosVisible, value);
                // ContinuarCommand's rule depends on this flag, so it is refreshed here.
                this.ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Cuentas
        /// <summary>
        /// Selection state lives in each item's IsSelected. Replacing the list refreshes no
        /// command.
        /// </summary>
        private List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get => this.cuentas;
            set { SetProperty(ref this.cuentas, value); }
        }

        private CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => this.cuentaSeleccionada;
            set
            {
                SetProperty(ref this.cuentaSeleccionada, value);
                // ContinuarCommand requires a selected account, so it is refreshed on every
                // change.
                this.ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get => _seleccionarCuentaCommand = _seleccionarCuentaCommand
                ?? new MvxAsyncCommand<CuentaItemViewModel>(
                    async (CuentaItemViewModel cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                    (CuentaItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand());
        }

        /// <summary>
        /// Keeps a single account selected: every item is cleared, then the chosen one is marked
        /// and stored. The section's expanded state is toggled, so picking from the open list
        /// closes it. A null argument throws inside the try and goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var item in this.Cuentas)
                {
                    item.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                this.CuentasExpanded = !this.CuentasExpanded;
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return this.Cuentas != null && this.Cuentas.Any();
        }

        /// <summary>
        /// Step number for the account section, set in Initialize: 3 when the insured section is
        /// present and 2 otherwise.
        /// </summary>
        private int _cuentasStep;
        public int CuentasStep
        {
            get { return this._cuentasStep; }
            set { SetProperty(ref this._cuentasStep, value); }
        }

        private bool cuentasEnabled;
        public bool CuentasEnabled
        {
            get { return this.cuentasEnabled; }
            set
            {
                SetProperty(ref this.cuentasEnabled, value);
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
                    this.CuestionarioSaludExpanded = this.AseguradosExpanded = false;
                }
            }
        }

        #endregion

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand = _continuarCommand
                ?? new MvxAsyncCommand(ExecuteContinuarCommand, CanExecuteContinuarCommand);
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Stays true through both server calls and the navigation; the finally block
                // resets it on success or failure.
                this.IsBusyDocumento = true;

                // Writes the edited data into the shared DatosSeguroDecesos object, which is also
                // handed to the documentation screen.
                this.InputParameter.DatosSeguroDecesos.Asegurados = this.Asegurados;
                this.InputParameter.DatosSeguroDecesos.NumeroCuenta = this.CuentaSeleccionada.NumCuenta;
                this.InputParameter.DatosSeguroDecesos.NombreCuenta = this.CuentaSeleccionada.Alias;

                //En este punto creamos el proyecto y le actualizamos los datos para poder realizar simulacion que es la que nos crea la firma
                GuardarProyectoSeguroDecesosRequest guardarProyectoSeguroDecesosRequest = new GuardarProyectoSeguroDecesosRequest
                {
                    Asegurados = MappingAsegurados(this.InputParameter.DatosSeguroDecesos.Asegurados),
                    FechaEfecto = this.InputParameter.DatosSeguroDecesos.FechaEfecto.Value,
                    FormaDePago = this.InputParameter.DatosSeguroDecesos.FormaPagoSeleccionada.Value,
                    Tomador = this.InputParameter.DatosSeguroDecesos.Tomador,
                };
                // The request above needs FechaEfecto and FormaPagoSeleccionada already set in the
                // input. Calling .Value on a null one throws InvalidOperationException, which
                // lands in the catch before any server call is made.
                ISegurosDecesosManager _segurosDecesosManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
                var result = await _segurosDecesosManager.GuardarProyectoSeguroDecesos(guardarProyectoSeguroDecesosRequest);

                // Stored before the simulation because the simulation request refers to this id,
                // so the save must complete first.
                this.InputParameter.DatosSeguroDecesos.IdOperacionSimulacionGuardada = result.IdOperacion;

                SimularOperacionSeguroDecesosRequest simularOperacionSeguroDecesosRequest = new SimularOperacionSeguroDecesosRequest
                {
                    CuentaCargo = CuentaSeleccionada.NumCuenta,
                    NombreCreador = App.Usuario.NombreCompleto,
                    IdOperacion = this.InputParameter.DatosSeguroDecesos.IdOperacionSimulacionGuardada,
                };
                // CuentaSeleccionada is non-null here because CanExecute requires it.
                // NombreCreador is taken from App.Usuario.
                var resultado = await _segurosDecesosManager.SimularOperacionSeguroDecesos(simularOperacionSeguroDecesosRequest);

                // Kept separately from the saved project's id, so DatosSeguroDecesos leaves this
                // step holding both ids.
                this.InputParameter.DatosSeguroDecesos.IdOperacionFirma = resultado.IdOperacion;


                ContratacionDecesosDocumentacionViewModelArgs navArgs = new ContratacionDecesosDocumentacionViewModelArgs { Flat = _flat, DatosSeguroDecesos = InputParameter?.DatosSeguroDecesos };
                await this._navigationService.Navigate<ContratacionDecesosDocumentacionViewModel, ContratacionDecesosDocumentacionViewModelArgs>(navArgs);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally { IsBusyDocumento = false; }
        }
        /// <summary>
        /// Requires an account and a yes to the health question. When the insured section is shown,
        /// every item must also pass the same completeness test as SiguienteAseguradosCommand. When
        /// it is hidden, the insured aren't checked.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            if (this.CuentaSeleccionada != null && this.AseguradosEnBuenEstado.HasValue && this.AseguradosEnBuenEstado.Value == true)
            {
                if (this.AseguradosVisible)
                {
                    return Asegurados.All(a =>
                        !string.IsNullOrEmpty(a.Nombre) &&
                        !string.IsNullOrEmpty(a.Apellidos) &&
                        !string.IsNullOrEmpty(a.DocumentoIdentificacion) &&
                        a.FechaNacimiento.HasValue);
                }
                return true;
            }
            return false;
        }

        #region Form

        /// <summary>
        /// Converts items to contract objects, numbering Orden from 1 in collection order, so three
        /// items get 1, 2 and 3. A null or empty input gives an empty list. Each item needs a birth
        /// date, since FechaNacimiento.Value throws otherwise.
        /// </summary>
        private IEnumerable<AseguradoDecesos> MappingAsegurados(ObservableCollection<AseguradoDecesosItemViewModel> asegurados)
        {
            List<AseguradoDecesos> listaAsegurados = [];

            short orden = 1;

            if (asegurados != null && asegurados.Any())
            {
                foreach (var iAsegurado in asegurados)
                {
                    AseguradoDecesos asegurado = new AseguradoDecesos
                    {
                        DatosAdicionales = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.DatosAdicionalesAsegurado
                        {
                            Apellidos = iAsegurado.Apellidos,
                            Nombre = iAsegurado.Nombre,
                            NumeroDocumento = iAsegurado.DocumentoIdentificacion,
                            Orden = orden,
                        },
                        FechaNacimiento = iAsegurado.FechaNacimiento.Value
                    };

                    // The net effect is adding one to orden for the next item.
                    orden = ++orden;

                    listaAsegurados.Add(asegurado);
                }
            }

            return listaAsegurados;
        }

        #endregion
    }

    /// <summary>
    /// Holds one insured person's form. The parent fills the labels and assigns its own commands to
    /// the two command fields, which are null until then, hence the null-conditional calls.
    /// </summary>
    public class AseguradoDecesosItemViewModel : ParcialBaseViewModel
    {
        private string _Titulo;
        public string Titulo
        {
            get => _Titulo;
            set { SetProperty(ref this._Titulo, value); }
        }

        private string _Nombre;
        public string Nombre
        {
            get => _Nombre;
            set
            {
                SetProperty(ref this._Nombre, value);
                this.ContinuarCommand?.RaiseCanExecuteChanged();
                // A name change refreshes the parent's command and runs
                // ModificarDatoAseguradoCommand, which clears the parent's account selection.
                this.ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }
        public string NombreTitulo { get; set; }
        public string NombreHint { get; set; }

        private string _Apellidos;
        public string Apellidos
        {
            get => _Apellidos;
            set
            {
                SetProperty(ref this._Apellidos, value);
                this.ContinuarCommand?.RaiseCanExecuteChanged();
                this.ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }

        public string ApellidosTitulo { get; set; }
        public string ApellidosHint { get; set; }


        private string _CodigoPostal;
        public string CodigoPostal
        {
            get => _CodigoPostal;
            set
            {
                SetProperty(ref this._CodigoPostal, value);
                // Only refreshes the command; unlike name, surnames and document, a postal code
                // change doesn't reset the account choice.
                this.ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _DocumentoIdentificacion;
        public string DocumentoIdentificacion
        {
            get => _DocumentoIdentificacion;
            set
            {
                SetProperty(ref this._DocumentoIdentificacion, value);
                this.ContinuarCommand?.RaiseCanExecuteChanged();
                this.ModificarDatoAseguradoCommand?.ExecuteAsync();
            }
        }
        public string DocumentoIdentificacionTitulo { get; set; }
        public string DocumentoIdentificacionHint { get; set; }

        private DateTime? _FechaNacimiento;
        public DateTime? FechaNacimiento
        {
            get => _FechaNacimiento;
            set
            {
                SetProperty(ref this._FechaNacimiento, value);
                // A birth date change refreshes the completeness test but leaves the account
                // selection as it is.
                this.ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _FechaNacimientoStr;
        public string FechaNacimientoStr
        {
            get => _FechaNacimientoStr;
            set
            {
                // Triggers no command refresh; only FechaNacimiento is part of the completeness
                // test.
                SetProperty(ref this._FechaNacimientoStr, value);
            }
        }
        /// <summary>
        /// The parent assigns its SiguienteAseguradosCommand here, not its own ContinuarCommand.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand;
        public string FechaNacimientoTitulo { get; set; }
        public string FechaNacimientoHint { get; set; }
        public IMvxAsyncCommand ModificarDatoAseguradoCommand;
        public IMvxAsyncCommand<AseguradoDecesosItemViewModel> SeleccionarFechaNacimientoAseguradoCommand { get; set; }
        public IMvxAsyncCommand<AseguradoDecesosItemViewModel> EliminarAseguradoCommand { get; set; }
    }

    /// <summary>
    /// Carries the contract data between wizard screens. This step reads Tomador, FechaEfecto and
    /// FormaPagoSeleccionada, and fills Asegurados, NumeroCuenta, NombreCuenta and both operation
    /// ids.
    /// </summary>
    public class DatosSegurosDecesosItemViewModel
    {
        public TomadorSeguroDecesos Tomador { get; set; }
        public ObservableCollection<AseguradoDecesosItemViewModel> Asegurados { get; set; }
        public FormasPagoSeguroDecesos? FormaPagoSeleccionada { get; set; }
        public DateTime? FechaEfecto { get; set; }
        public decimal PrimerRecibo { get; set; }
        public decimal TotalPoliza { get; set; }
        public string NumeroCuenta { get; set; }
        public string NombreCuenta { get; set; }
        /// <summary>
        /// Filled with the IdOperacion returned when the project is saved, then sent as IdOperacion
        /// of the simulation request.
        /// </summary>
        public Guid IdOperacionSimulacionGuardada { get; set; }
        /// <summary>
        /// Filled with the IdOperacion returned by the simulation, after the saved project's id.
        /// </summary>
        public Guid IdOperacionFirma { get; set; }

    }


    public class SimulacionDecesosListItemViewModel
    {
        public Guid IdOperacion { get; set; }
        public DateTime FechaSimulacion { get; set; }
        public string FechaSimulacionStr { get; set; }
        public string NIF { get; set; }
        public string Nombre { get; set; }
    }

    public class SimulacionDecesosAseguradosViewModelArgs : BaseViewModelArgs { };
}
