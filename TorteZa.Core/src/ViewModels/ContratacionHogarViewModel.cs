/*
 * Drives the first step of a home insurance contracting wizard: the property address, an optional
 * mortgage lender and loan number, a charge account and, for pre-quoted policies, an effective
 * date. Initialize loads the user's accounts, copies the address and pre-quote flag from the
 * incoming DatosSeguroHogar, and sends an analytics state event. Each address or mortgage setter
 * re-runs ValidarDatosVivienda, whose result gates both the next-section and continue commands.
 * Opening the address or accounts panel collapses the other. ContinuarCommand writes the choices
 * into DatosSeguroHogar, requests a simulation, and navigates to ContratacionHogarDetalleViewModel
 * with that same object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System.Web;


namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// DatosSeguroHogar is read during Initialize, then written to and forwarded by
    /// ContinuarCommand.
    /// </summary>
    public class ContratacionHogarViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }

    public class ContratacionHogarViewModel : BaseReturnableWizardViewModel<ContratacionHogarViewModelArgs>
    {
        /// <summary>
        /// Analytics data, set in Initialize from the arguments or a default, then passed on to the
        /// detail step.
        /// </summary>
        private PropiedadesFlat _flat;
        private bool _esPrecotizado;
        private bool _DatosViviendaValidado;
        private bool _DatosViviendaExpanded;
        private string _TipoVia;
        private string _NombreVia;
        private string _Numero;
        private string _Piso;
        private string _CodigoPostal;
        private string _Provincia;
        private string _Poblacion;
        private string _DireccionCompleta;
        private bool _PrestamoHipotecarioSeleccionado;
        private string _EntidadBeneficiaria;
        private string _NumPrestamo;
        private List<CuentaItemViewModel> cuentas;
        private CuentaItemViewModel cuentaSeleccionada;
        private bool cuentaEnabled;
        private bool _CuentasExpanded;
        private DateTime? _fechaEfecto;
        private string _fechaEfectoStr;
        private bool _fechaEfectoExpanded;
        private bool _FechaEfectoVisible;

        #region PROPERTIES
        /// <summary>
        /// Overrides the base wizard's checkpoint flag to true; its effect is defined in
        /// BaseReturnableWizardViewModel.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Changing the pre-quote flag re-runs validation because a pre-quoted policy counts as
        /// having a valid address even with empty fields.
        /// </summary>
        public bool EsPrecotizado
        {
            get => _esPrecotizado;
            set
            {
                SetProperty(ref _esPrecotizado, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets the SiguienteDatosViviendaCommand.        
        /// </summary>

        public IMvxAsyncCommand SiguienteDatosViviendaCommand => _SiguienteDatosViviendaCommand ?? (_SiguienteDatosViviendaCommand = new MvxAsyncCommand(async () => { await ExecuteSiguienteDatosViviendaCommand(); }, () => { return CanExecuteSiguienteDatosViviendaCommand(); }));

        private IMvxAsyncCommand _SiguienteDatosViviendaCommand;

        /// <summary>
        /// Only opens the accounts panel; the CuentasExpanded setter collapses the address panel in
        /// turn.
        /// </summary>
        private async Task ExecuteSiguienteDatosViviendaCommand()
        {
            try
            {
                CuentasExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Mirrors the last ValidarDatosVivienda result; every setter that revalidates also calls
        /// RaiseCanExecuteChanged so the button state follows.
        /// </summary>
        private bool CanExecuteSiguienteDatosViviendaCommand()
        {
            return DatosViviendaValidado;
        }
        /// <summary>
        /// The address is valid when TipoVia, CodigoPostal, NombreVia, Poblacion and Provincia are
        /// all non-empty, or when the policy is pre-quoted; Numero and Piso are not checked. With
        /// the mortgage option on, EntidadBeneficiaria and NumPrestamo must also be filled, even
        /// for a pre-quoted policy. Example: EsPrecotizado true, all address fields empty, mortgage
        /// on with NumPrestamo empty gives false. Writing DatosViviendaValidado also refreshes
        /// ContinuarCommand.
        /// </summary>
        private void ValidarDatosVivienda()
        {
            DatosViviendaValidado = (!string.IsNullOrEmpty(TipoVia) &&
                        !string.IsNullOrEmpty(CodigoPostal) &&
                        !string.IsNullOrEmpty(NombreVia) &&
                        !string.IsNullOrEmpty(Poblacion) &&
                        !string.IsNullOrEmpty(Provincia)) || EsPrecotizado;

            if (PrestamoHipotecarioSeleccionado)
            {
                DatosViviendaValidado = DatosViviendaValidado
                    && !string.IsNullOrEmpty(EntidadBeneficiaria)
                    && !string.IsNullOrEmpty(NumPrestamo);
            }
        }
        /// <summary>
        /// Resolves the accounts manager from the IoC container, keeps only accounts that are both
        /// operable and consultable, and lets MappingSoloCuentasCorrientes build the item list.
        /// When the manager returns null or nothing, Cuentas keeps its previous value, null on
        /// first load, which disables SeleccionarCuentaCommand.
        /// </summary>
        private async Task LoadCuentas()
        {
            ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            IEnumerable<CuentaManagerModel> cuentasConsultables = await cuentasManager.GetMisCuentas();
            if (cuentasConsultables != null && cuentasConsultables.Any())
            {
                Cuentas = cuentasManager.MappingSoloCuentasCorrientes(
                    cuentasConsultables.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }
        public bool DatosViviendaValidado
        {
            get => _DatosViviendaValidado;
            set
            {
                SetProperty(ref _DatosViviendaValidado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Opening this panel closes the accounts panel; closing it has no side effect, so the two
        /// setters cannot bounce each other back and forth.
        /// </summary>
        public bool DatosViviendaExpanded
        {
            get => _DatosViviendaExpanded;
            set
            {
                SetProperty(ref _DatosViviendaExpanded, value);
                if (value)
                {
                    CuentasExpanded = false;
                }
            }
        }
        public string TipoVia
        {
            get => _TipoVia;
            set
            {
                SetProperty(ref _TipoVia, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string NombreVia
        {
            get => _NombreVia;
            set
            {
                SetProperty(ref _NombreVia, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string Numero
        {
            get => _Numero;
            set
            {
                SetProperty(ref _Numero, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string Piso
        {
            get => _Piso;
            set
            {
                SetProperty(ref _Piso, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string CodigoPostal
        {
            get => _CodigoPostal;
            set
            {
                SetProperty(ref _CodigoPostal, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string Provincia
        {
            get => _Provincia;
            set
            {
                SetProperty(ref _Provincia, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string Poblacion
        {
            get => _Poblacion;
            set
            {
                SetProperty(ref _Poblacion, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Display-only summary built once in Initialize; it is not recomputed when individual
        /// address fields change and takes no part in validation.
        /// </summary>
        public string DireccionCompleta
        {
            get => _DireccionCompleta;
            set
            {
                SetProperty(ref _DireccionCompleta, value);               
            }
        }

        /// <summary>
        /// Gets the SeleccionarPrestamoHipotecarioCommand.
        /// </summary>
        public IMvxAsyncCommand SeleccionarPrestamoHipotecarioCommand => _selccionarPrestamoHipotecarioCommand ?? (_selccionarPrestamoHipotecarioCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarPrestamoHipotecarioCommand(); }, () => { return CanExecuteSeleccionarPrestamoHipotecarioCommand(); }));

        private IMvxAsyncCommand _selccionarPrestamoHipotecarioCommand;

        /// <summary>
        /// Toggles the mortgage option; turning it off blanks lender and loan number so old values
        /// are neither validated nor copied in ContinuarCommand. Each of these assignments triggers
        /// its own revalidation.
        /// </summary>
        private async Task ExecuteSeleccionarPrestamoHipotecarioCommand()
        {
            try
            {
                PrestamoHipotecarioSeleccionado = !PrestamoHipotecarioSeleccionado;

                if (!PrestamoHipotecarioSeleccionado)
                {
                    EntidadBeneficiaria = NumPrestamo = string.Empty;
                }
                    
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarPrestamoHipotecarioCommand()
        {
            return true;
        }
        /// <summary>
        /// Switching this on makes lender and loan number mandatory for the address step.
        /// </summary>
        public bool PrestamoHipotecarioSeleccionado
        {
            get => _PrestamoHipotecarioSeleccionado;
            set
            {
                SetProperty(ref _PrestamoHipotecarioSeleccionado, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public string EntidadBeneficiaria
        {
            get => _EntidadBeneficiaria;
            set
            {
                SetProperty(ref _EntidadBeneficiaria, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }

        public string NumPrestamo
        {
            get => _NumPrestamo;
            set
            {
                SetProperty(ref _NumPrestamo, value);
                ValidarDatosVivienda();
                SiguienteDatosViviendaCommand.RaiseCanExecuteChanged();
            }
        }
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set
            {
                SetProperty(ref cuentas, value);
            }
        }
        /// <summary>
        /// Changing the account refreshes ContinuarCommand, which requires a non-null account.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Gets the SeleccionarCuentaCommand.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => { await ExecuteSeleccionarCuentaCommand(cuenta); }, (cuenta) => { return CanExecuteSeleccionarCuentaCommand(); }));

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;

        /// <summary>
        /// Clears IsSelected on every listed account before marking the chosen one, so at most one
        /// item shows as selected. It then toggles the accounts panel, which closes it when it was
        /// open, and opens the effective-date section; the CuentaSeleccionada setter refreshes
        /// ContinuarCommand.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var cuentaIterada in Cuentas)
                {
                    cuentaIterada.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                CuentasExpanded = !CuentasExpanded;
                FechaEfectoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Requires a non-empty list, which also keeps the loop over Cuentas from running on null.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }
        public bool CuentaEnabled
        {
            get => cuentaEnabled;
            set
            {
                SetProperty(ref cuentaEnabled, value);
            }
        }
        /// <summary>
        /// Mirror of DatosViviendaExpanded: only a true value collapses the other panel.
        /// </summary>
        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                if (value)
                {
                    DatosViviendaExpanded = false;
                }
            }
        }
        /// <summary>
        /// Every change rebuilds the display text and refreshes ContinuarCommand, since a
        /// pre-quoted policy needs a date to continue.
        /// </summary>
        public DateTime? FechaEfecto
        {
            get => _fechaEfecto;
            set
            {
                SetProperty(ref _fechaEfecto, value);
                if (value.HasValue)
                {
                    // Two-digit day, two-digit month and four-digit year; the "/" separator comes
                    // from the current culture, then any dots are removed and the text is
                    // upper-cased.
                    FechaEfectoStr = value.Value.ToString("dd/MM/yyyy").Replace(".", "").ToUpper();
                }
                else
                {
                    FechaEfectoStr = string.Empty;
                }

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string FechaEfectoStr
        {
            get => _fechaEfectoStr;
            set => SetProperty(ref _fechaEfectoStr, value);
        }

        public bool FechaEfectoExpanded
        {
            get => _fechaEfectoExpanded;
            set => SetProperty(ref _fechaEfectoExpanded, value);
        }
        
        public bool FechaEfectoVisible
        {
            get => _FechaEfectoVisible;
            set => SetProperty(ref _FechaEfectoVisible, value);
        }

        public IMvxAsyncCommand SeleccionarFechaEfectoCommand => _seleccionarFechaEfectoCommand ?? (_seleccionarFechaEfectoCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarFechaEfectoCommand(); }));

        private IMvxAsyncCommand _seleccionarFechaEfectoCommand;

        /// <summary>
        /// The picker allows dates from one day after now up to one year after now, opening on the
        /// earliest. A null result leaves the current date unchanged, while any exception from the
        /// dialog clears it, which also disables continuing for a pre-quoted policy.
        /// </summary>
        private async Task ExecuteSeleccionarFechaEfectoCommand()
        {
            try
            {
                 var selectedResult = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MinimumDate = DateTime.Now.AddDays(1),
                    SelectedDate = DateTime.Now.AddDays(1),
                    MaximumDate = DateTime.Now.AddYears(1),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (selectedResult != null)
                {
                    FechaEfecto = selectedResult;
                }
            }
            catch (Exception)
            {
                FechaEfecto = null;
            }
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); }));

        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Order matters: the choices are written into DatosSeguroHogar before the simulation, the
        /// returned operation id is stored before navigating, and the detail view model receives
        /// the same object. CanExecuteContinuarCommand enables the command only with an account
        /// selected.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Mortgage data is written only when the option is on; otherwise whatever
                // DatosSeguroHogar already holds is left as is.
                if(PrestamoHipotecarioSeleccionado)
                {
                    InputParameter.DatosSeguroHogar.DomicilioPrestamoEntidad = EntidadBeneficiaria;
                    InputParameter.DatosSeguroHogar.DomicilioPrestamoNumero = NumPrestamo;
                }

                InputParameter.DatosSeguroHogar.NumeroCuenta = CuentaSeleccionada.NumCuenta;
                InputParameter.DatosSeguroHogar.NombreCuenta = CuentaSeleccionada.Alias;
                var jaltatixManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
                // This step's request sets only the charge account, the logged user's full name
                // and the pre-quote flag.
                var request = new SimularSeguroHogarRequest()
                {
                    CuentaCargoCcc = CuentaSeleccionada.NumCuenta,
                    NombreCreador = App.Usuario.NombreCompleto,
                    EsPrecotizado = EsPrecotizado
                };

                var simulationResult = await jaltatixManager.SimularSeguroHogar(request);
                // IdOperacion is nullable; reading Value when it has none throws, the catch below
                // reports the error and no navigation happens.
                InputParameter.DatosSeguroHogar.IdOperacionFirma = simulationResult.IdOperacion.Value;

                // The date is copied only for pre-quoted policies, the only case in which
                // Initialize turns FechaEfectoVisible on.
                if (EsPrecotizado) {

                    InputParameter.DatosSeguroHogar.FechaEfecto = FechaEfecto;

                }
                var navArgs = new ContratacionHogarDetalleViewModelArgs
                {
                    Flat = _flat,
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar
                };
                await _navigationService.Navigate<ContratacionHogarDetalleViewModel, ContratacionHogarDetalleViewModelArgs>(navArgs);
                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs after success or error so the busy indicator always clears.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Example: account selected, address valid, EsPrecotizado true and FechaEfecto null gives
        /// false; with EsPrecotizado false the date is ignored and the result is true.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return (CuentaSeleccionada != null && DatosViviendaValidado) && ((EsPrecotizado && FechaEfecto != null) || !EsPrecotizado);
        }

        #endregion PROPERTIES
        #region CONSTRUCTOR
        public ContratacionHogarViewModel()
        {      
        }

        /// <summary>
        /// Runs base initialization first, then loads accounts before filling the form. Each
        /// address assignment goes through its setter, so validation re-runs as fields arrive;
        /// EsPrecotizado is set after them and settles the final result.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

              try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadCuentas();

                // Opens the address section first, which also keeps the accounts panel closed.
                DatosViviendaExpanded = true;
                TipoVia = InputParameter?.DatosSeguroHogar?.DomicilioTipoViaDescripcion;
                NombreVia = InputParameter?.DatosSeguroHogar?.DomicilioNombreVia;
                Numero = InputParameter?.DatosSeguroHogar?.DomicilioNumero;
                Piso = InputParameter?.DatosSeguroHogar?.DomicilioPiso;
                CodigoPostal = InputParameter?.DatosSeguroHogar?.DomicilioCodigoPostal;
                Provincia = InputParameter?.DatosSeguroHogar?.DomicilioProvincia;
                Poblacion = InputParameter?.DatosSeguroHogar?.DomicilioPoblacion;
                // Null parts render as empty text, so missing fields leave bare separators; Piso
                // is not included.
                DireccionCompleta = $"{TipoVia} {NombreVia}, {Numero} {Poblacion}, {Provincia}, {CodigoPostal}";

                // True only when the incoming flag exists and is true; a missing flag means not
                // pre-quoted.
                EsPrecotizado = InputParameter?.DatosSeguroHogar?.EsPrecotizado is not null && InputParameter.DatosSeguroHogar.EsPrecotizado.Value;

                if (EsPrecotizado)
                {
                    FechaEfectoVisible = true;
                }
                    
                // Without analytics data in the arguments, a new object with origin
                // "notificaciones" is used.
                _flat = InputParameter?.Flat ?? new() { ProcessOrigin = "notificaciones"};
                ContratacionSeguroHogarInicioFlat();
               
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

        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// DataLayer FLAT inicio flujo contratación seguro hogar
        /// </summary>
        private void ContratacionSeguroHogarInicioFlat()
        {
            // TotalPoliza formatted with two decimals and culture-dependent grouping, for example
            // 1234.5 becomes "1,234.50" under an English culture; the result is null when the
            // arguments or their data are missing.
            _flat.ProcessQuantity = InputParameter?.DatosSeguroHogar?.TotalPoliza.ToString("N2");
            // Sends the step-1 "iniciado" state for the contracting process, taking amount,
            // product name, origin and transaction id from _flat.
            TrackState(new DataLayerBuilder()
                .WithSubsections("seguros", "seguro de hogar", "1 direccion domicilio", "", "", "")
                .WithProductType("seguros")
                .WithProcessStep("1")
                .WithProcessType("contratacion")
                .WithProcessStatus("iniciado")
                .WithProcessQuantity(_flat?.ProcessQuantity)
                .WithProductName(_flat?.ProductName)
                .WithProcessName("contratacion seguro de hogar")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .WithEvent(1, _flat?.TransactionId)
                .Build());
        }
        #endregion        
    }
}
