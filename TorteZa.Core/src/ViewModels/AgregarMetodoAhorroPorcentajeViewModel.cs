/*
 * Drives a three-step wizard that sets up saving a percentage of income into a savings goal, then
 * hands the result to a detail screen. Initialize loads the user's accounts: the first one with
 * mode "90" and agreement 0 becomes the goal account, and operable, consultable accounts of any
 * other mode become the source choices. Step 1 picks a source account, step 2 toggles confirmation
 * of the goal account, and step 3 collects a percentage, a maximum limit and a start date. Setters
 * re-raise CanExecuteChanged on the dependent step commands so buttons enable as inputs become
 * valid, and the validators store parsed amounts in fields that ConfigurarCommand reads later. The
 * file also declares a separate argument class.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPorcentajeViewModel : BaseWizardViewModel<AgregarMetodoAhorroPorcentajeViewModelArgs>
    {
        private readonly ILocalizationService _localizationService;

        #region Propiedades
        /// <summary>
        /// Parsed percentage, written by ValidarPorcentaje on every validation: the parsed value on
        /// success, 0 on failure.
        /// </summary>
        private double _ImportePorcentaje;

        /// <summary>
        /// Parsed limit, written by ValidarLimite in the same way; ExecuteConfigurarCommand sends
        /// this value rather than re-parsing Limite.
        /// </summary>
        private double _ImporteLimite;

        /// <summary>
        /// Raw image bytes for the welcome picture, not a path, despite the property name.
        /// </summary>
        private byte[] _rutaImagen;

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;

        private IMvxAsyncCommand _siguientePaso1Command;

        private IMvxAsyncCommand _seleccionarCuentaMetaCommand;

        private IMvxAsyncCommand _siguientePaso2Command;

        private IMvxAsyncCommand _seleccionarFechaInicioCommand;

        private IMvxAsyncCommand _descubrirIngresosCommand;

        private IMvxAsyncCommand _siguientePaso3Command;

        private IMvxAsyncCommand _configurarCommand;

        /// <summary>
        /// Display text of the start date in dd/MM/yyyy form; an empty value is what disables step
        /// 3 and ConfigurarCommand.
        /// </summary>
        private string fechaInicioStr;

        /// <summary>
        /// IBAN of the goal account found by LoadCuentas; stays null if no account matched.
        /// </summary>
        private string cuentaMeta;

        private string numCuenta;

        private string metodoMeta;

        private string cuentaMetaStr;

        private bool cuentaMetaSeleccionada;

        private List<CuentaItemViewModel> cuentas;

        private CuentaItemViewModel cuentaSeleccionada;

        private string cabeceraPaso1;

        private bool paso1Expanded;

        private string cabeceraPaso2;

        private bool paso2Expanded;

        private bool paso3Expanded;

        private string _Porcentaje;

        private string _Limite;

        private DateTime? fechaInicio;

        private string cabeceraPaso3;

       public override bool OcultarToolbarInferior => true;
        #endregion
        public AgregarMetodoAhorroPorcentajeViewModel()
        {
        }

        #region Inicializador y Navegación
        /// <summary>
        /// Loads the welcome image, waits one second, loads accounts, sets the method label and
        /// opens step 1, keeping IsBusy true throughout.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("ahorroporcentajeingresosmetawelcome");
                // Fixed one-second pause between the image load and the account load.
                await Task.Delay(1000);
                await LoadCuentas();
                MetodoMeta = "Porcentaje de ingresos";
                // Opening step 1 through its setter also collapses steps 2 and 3.
                Paso1Expanded = true;
            }
            catch (Exception ex)
            {
                // Any failure in the sequence goes to the shared handler; later steps are skipped,
                // but the finally block still clears IsBusy.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public byte[] RutaImagen
        {
            get
            {
                return _rutaImagen;
            }

            set
            {
                SetProperty(ref _rutaImagen, value);
            }
        }
        #endregion
        #region Metodos Privados
        /// <summary>
        /// Fills the goal account fields and the list of selectable source accounts from one call
        /// to the accounts manager.
        /// </summary>
        private async Task LoadCuentas()
        {
            IEnumerable<CuentaManagerModel> cuentaManagerModels = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            CuentaManagerModel cuentaManagerModel = null;

            if (cuentaManagerModels != null && cuentaManagerModels.Any())
            {
                // Only the first account with mode "90" and agreement 0 is taken as the goal
                // account; any further matches are ignored.
                cuentaManagerModel = cuentaManagerModels.Where(c => c.Modo == "90" && c.Convenio == 0).FirstOrDefault();
            }

            // With no matching account, CuentaMeta, NumCuenta and CuentaMetaStr keep their
            // previous values, which are null on first load.
            if (cuentaManagerModel != null)
            {
                CuentaMeta = cuentaManagerModel.Iban;
                NumCuenta = cuentaManagerModel.Numero;
                CuentaMetaStr = StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta");
            }

            // Source accounts must be both operable and consultable and never of mode "90", so the
            // goal account cannot also be chosen as the source.
            Cuentas = MappingCuentas(cuentaManagerModels.Where(c => c.EsOperable && c.EsConsultable && c.Modo != "90").ToList());
        }

        /// <summary>
        /// Copies each manager model into a new item view model, one for one and in the same order,
        /// with selection cleared and the capital balance wrapped with its currency symbol.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            List<CuentaItemViewModel> cuentas = new List<CuentaItemViewModel>();

            foreach (var cuentaManagerModel in cuentaManagerModels)
            {
                CuentaItemViewModel cuenta = new CuentaItemViewModel
                {
                    Alias = cuentaManagerModel.Alias,
                    CodigoMoneda = cuentaManagerModel.CodigoMoneda,
                    Iban = cuentaManagerModel.Iban,
                    NumCuenta = cuentaManagerModel.Numero,
                    IdBanco = cuentaManagerModel.IdBanco,
                    IdInternoCuenta = cuentaManagerModel.IdInternoCuenta,
                    IsSelected = false,
                    SaldoCapital = new AmountViewModel(cuentaManagerModel.SaldoCapital, cuentaManagerModel.SimboloMoneda),
                    SimboloMoneda = cuentaManagerModel.SimboloMoneda
                };
                cuentas.Add(cuenta);
            }

            return cuentas;
        }
        #endregion
        #region Acciones
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Commands are created lazily on first access and then reused, so
                // RaiseCanExecuteChanged calls from setters target the same instance the view
                // binds to.
                _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (CuentaItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand());
                return _seleccionarCuentaCommand;
            }
        }

        /// <summary>
        /// Enforces a single selection: every item is cleared before the chosen one is marked, so
        /// at most one account shows as selected.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var cuentaVM in Cuentas)
                {
                    cuentaVM.IsSelected = false;
                }

                cuenta.IsSelected = true;
                // Assigning through the property updates the step 1 header and re-evaluates
                // SiguientePaso1Command and ConfigurarCommand.
                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePaso1Command
        {
            get
            {
                _siguientePaso1Command ??= new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(), () => CanExecuteSiguientePaso1Command());
                return _siguientePaso1Command;
            }
        }

        /// <summary>
        /// Opening step 2 collapses steps 1 and 3 through the accordion setters.
        /// </summary>
        private async Task ExecuteSiguientePaso1Command()
        {
            try
            {
                Paso2Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Step 1 can advance only once a source account has been chosen.
        /// </summary>
        private bool CanExecuteSiguientePaso1Command()
        {
            return CuentaSeleccionada != null;

        }

        public IMvxAsyncCommand SeleccionarCuentaMetaCommand
        {
            get
            {
                _seleccionarCuentaMetaCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarCuentaMetaCommand(), () => CanExecuteSeleccionarCuentaMetaCommand());
                return _seleccionarCuentaMetaCommand;
            }
        }

        /// <summary>
        /// Each run flips the confirmation, so a second tap unconfirms the goal account and clears
        /// the step 2 header.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaMetaCommand()
        {
            try
            {
                CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarCuentaMetaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePaso2Command
        {
            get
            {
                _siguientePaso2Command ??= new MvxAsyncCommand(async () => await ExecuteSiguientePaso2Command(), () => CanExecuteSiguientePaso2Command());
                return _siguientePaso2Command;
            }
        }

        private async Task ExecuteSiguientePaso2Command()
        {
            try
            {
                Paso3Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Step 2 can advance only while the goal account is confirmed.
        /// </summary>
        private bool CanExecuteSiguientePaso2Command()
        {
            return CuentaMetaSeleccionada;
        }

        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get
            {
                _seleccionarFechaInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), () => CanExecuteSeleccionarFechaInicioCommand());
                return _seleccionarFechaInicioCommand;
            }
        }

        /// <summary>
        /// Opens a date picker that cannot go earlier than now and starts on the current start
        /// date, or on now if none is set.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var result = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable=true,
                    MinimumDate = DateTime.Now,
                    SelectedDate = FechaInicio == null ? DateTime.Now : FechaInicio
                });
                // A null result clears both the date and its text, which disables step 3 and
                // ConfigurarCommand until a date is picked again.
                if (result != null)
                {
                    FechaInicio = result;
                    // Stored as text in day/month/year form; the CanExecute checks test this
                    // string, not the DateTime.
                    FechaInicioStr = result.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    FechaInicio = null;
                    FechaInicioStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarFechaInicioCommand()
        {
            return true;
        }

        public IMvxAsyncCommand DescubrirIngresosCommand
        {
            get
            {
                _descubrirIngresosCommand ??= new MvxAsyncCommand(async () => await ExecuteDescubrirIngresosCommand());
                return _descubrirIngresosCommand;
            }
        }

        /// <summary>
        /// Navigates to an informational screen without arguments; this command has no CanExecute
        /// condition.
        /// </summary>
        private async Task ExecuteDescubrirIngresosCommand()
        {
            try
            {
                await _navigationService.Navigate<CrearMetaAhorroPorcentajeDescubreViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand SiguientePaso3Command
        {
            get
            {
                _siguientePaso3Command ??= new MvxAsyncCommand(async () => await ExecuteSiguientePaso3Command(), () => CanExecuteSiguientePaso3Command());
                return _siguientePaso3Command;
            }
        }

        /// <summary>
        /// Collapses step 3 and shows the percentage as its header, so an input of "5" gives "5 %".
        /// </summary>
        private async Task ExecuteSiguientePaso3Command()
        {
            try
            {
                Paso3Expanded = false;
                CabeceraPaso3 = Porcentaje + " %";
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Step 3 can close only with a valid percentage, a valid limit and a chosen start date;
        /// both validators run here and refresh the parsed fields as a side effect.
        /// </summary>
        private bool CanExecuteSiguientePaso3Command()
        {
            return !string.IsNullOrEmpty(Porcentaje) && ValidarPorcentaje(Porcentaje) && !string.IsNullOrEmpty(Limite) && ValidarLimite(Limite) && !string.IsNullOrEmpty(FechaInicioStr);
        }

        /// <summary>
        /// Accepts an optional group of up to three digits, optional es-ES grouped thousands and up
        /// to two decimals; the regex match, the es-ES parse and a non-negative value must all
        /// succeed.
        /// </summary>
        private bool ValidarPorcentaje(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // Every dot becomes a comma first, so a dot typed as a decimal point works: "12.5"
            // becomes "12,5", which the es-ES parse reads as 12.5.
            string valueConverted = value?.Replace(".", ",");

            CultureInfo cultureInfo = new CultureInfo("es-ES");
            string decimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = cultureInfo.NumberFormat.NumberGroupSeparator;

            // Validación formato numérico con expresión regular
            Regex regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" +  decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            Match match = regex.Match(valueConverted);

            // Validación del valor de la cadena con la cultura es-ES.
            double importePorcentaje;
            // AllowDecimalPoint permits neither a sign nor group separators, so inputs such as
            // "-3" or grouped thousands fail here even when the pattern matches.
            var result = Double.TryParse(valueConverted, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out importePorcentaje);
            // Both checks must pass; for example "12,345" fails the pattern because it has three
            // decimals, and the stored value is reset to 0.
            if (match.Success && result && importePorcentaje >= 0)
            {
                _ImportePorcentaje = importePorcentaje;
                return true;
            }
            else
            {
                _ImportePorcentaje = 0;
                return false;
            }
        }

        /// <summary>
        /// Same checks as ValidarPorcentaje, applied to the limit; the result is stored in
        /// _ImporteLimite for ExecuteConfigurarCommand.
        /// </summary>
        private bool ValidarLimite(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // As with the percentage, "100.50" becomes "100,50" and parses as 100.5 under es-ES.
            string valueConverted = value?.Replace(".", ",");

            CultureInfo cultureInfo = new CultureInfo("es-ES");
            string decimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = cultureInfo.NumberFormat.NumberGroupSeparator;

            // Validación formato numérico con expresión regular
            Regex regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            Match match = regex.Match(valueConverted);

            // Validación del valor de la cadena con la cultura es-ES.
            double importeLimite;
            var result = Double.TryParse(valueConverted, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out importeLimite);
            if (match.Success && result && importeLimite >= 0)
            {
                _ImporteLimite = importeLimite;
                return true;
            }
            else
            {
                _ImporteLimite = 0;
                return false;
            }
        }

        public IMvxAsyncCommand ConfigurarCommand
        {
            get
            {
                _configurarCommand ??= new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand());
                return _configurarCommand;
            }
        }

        /// <summary>
        /// Builds a one-element list describing the percentage-of-income saving and passes it, with
        /// the operation id, goal and flag from the wizard input, to the detail screen.
        /// </summary>
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                List<AhorroPorcentualIngreso> nuevosAhorrosPorcentualesIngresos = new List<AhorroPorcentualIngreso>
                {
                    new AhorroPorcentualIngreso{
                     // The goal id and destination IBAN come from the wizard's input goal, not
                     // from the goal account found by LoadCuentas.
                     IdMeta = InputParameter.Meta.Id,
                     NombreUsuario = App.Usuario.NombreCompleto,
                     FechaInicio = FechaInicio.Value,
                     Porcentaje = Porcentaje.ToDecimal(),
                     IbanCuentaMetasDestino = InputParameter.Meta?.Iban,
                     IbanCuentaOrigen = CuentaSeleccionada.Iban,
                     LimiteAhorroMaximo = Convert.ToDecimal(_ImporteLimite),
                     FechaCreacion = DateTime.Now
                    }
                };

                AgregarMetodoAhorroPorcentajeDetalleViewModelArgs agregarMetodoAhorroPorcentajeDetalleViewModelArgs = new AgregarMetodoAhorroPorcentajeDetalleViewModelArgs
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    NuevosAhorrosPorcentualesIngresos = nuevosAhorrosPorcentualesIngresos,
                    Flat = InputParameter.Flat
                };
                await _navigationService.Navigate<AgregarMetodoAhorroPorcentajeDetalleViewModel, AgregarMetodoAhorroPorcentajeDetalleViewModelArgs>(agregarMetodoAhorroPorcentajeDetalleViewModelArgs);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Requires every step: a confirmed goal account, a chosen source account, a valid
        /// percentage and limit, and a start date.
        /// </summary>
        private bool CanExecuteConfigurarCommand()
        {
            return CuentaMetaSeleccionada && !string.IsNullOrEmpty(Porcentaje) && CuentaSeleccionada != null && ValidarPorcentaje(Porcentaje) && !string.IsNullOrEmpty(Limite) && ValidarLimite(Limite) && !string.IsNullOrEmpty(FechaInicioStr);
        }
        #endregion
        #region MetodosGetSet
        public string FechaInicioStr
        {
            get { return fechaInicioStr; }
            // Step 3 and ConfigurarCommand are both refreshed here, since both depend on this text.
            set { SetProperty(ref fechaInicioStr, value); SiguientePaso3Command.RaiseCanExecuteChanged(); ConfigurarCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// Full IBAN of the goal account; the step 2 header shows it only in shortened form.
        /// </summary>
        public string CuentaMeta
        {
            get { return cuentaMeta; }
            set { SetProperty(ref cuentaMeta, value); }
        }

        public string NumCuenta
        {
            get { return numCuenta; }
            set { SetProperty(ref numCuenta, value); }
        }

        public string MetodoMeta
        {
            get { return metodoMeta; }
            set { SetProperty(ref metodoMeta, value); }
        }
        public string CuentaMetaStr
        {
            get { return cuentaMetaStr; }
            set { SetProperty(ref cuentaMetaStr, value); }
        }

        /// <summary>
        /// Besides storing the flag, fills the step 2 header with the shortened goal IBAN and a
        /// localized label when true, clears it when false, and refreshes the commands that depend
        /// on it.
        /// </summary>
        public bool CuentaMetaSeleccionada
        {
            get { return cuentaMetaSeleccionada; }
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);
                this.CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(this.CuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
                SiguientePaso2Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { SetProperty(ref cuentas, value); }
        }

        /// <summary>
        /// Rebuilds the step 1 header and refreshes SiguientePaso1Command and ConfigurarCommand
        /// whenever the source account changes.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // With an alias, the header is the shortened account number, a dash and the alias;
                // without one it is the shortened number alone, or empty if that is null. A null
                // account clears the header.
                if (!string.IsNullOrEmpty(CuentaSeleccionada?.Alias))
                    this.CabeceraPaso1 = value == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) + " - " + CuentaSeleccionada?.Alias;
                else
                    this.CabeceraPaso1 = value == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada?.NumCuenta) ?? "";

                SiguientePaso1Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        public string CabeceraPaso1
        {
            get { return cabeceraPaso1; }
            set { SetProperty(ref cabeceraPaso1, value); }
        }

        /// <summary>
        /// The three step flags act as an accordion: setting one to true sets the other two to
        /// false, while setting one to false changes nothing else.
        /// </summary>
        public bool Paso1Expanded
        {
            get { return paso1Expanded; }
            set
            {
                SetProperty(ref paso1Expanded, value);
                // The chained assignment passes the literal false to both setters, so no further
                // step is opened in turn.
                if (value) Paso2Expanded = Paso3Expanded = false;
            }
        }

        public string CabeceraPaso2
        {
            get { return cabeceraPaso2; }
            set { SetProperty(ref cabeceraPaso2, value); }
        }

        public bool Paso2Expanded
        {
            get { return paso2Expanded; }
            set
            {
                SetProperty(ref paso2Expanded, value);
                if (value) Paso1Expanded = Paso3Expanded = false;
            }
        }

        public bool Paso3Expanded
        {
            get { return paso3Expanded; }
            set
            {
                SetProperty(ref paso3Expanded, value);
                if (value) Paso2Expanded = Paso1Expanded = false;
            }
        }

        /// <summary>
        /// Raw percentage text as typed; it is validated and parsed only when the dependent
        /// commands are re-evaluated.
        /// </summary>
        public string Porcentaje
        {
            get { return _Porcentaje; }
            set { SetProperty(ref _Porcentaje, value); SiguientePaso3Command.RaiseCanExecuteChanged(); ConfigurarCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// Raw limit text, refreshed in the same way; its parsed value ends up in _ImporteLimite.
        /// </summary>
        public string Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); SiguientePaso3Command.RaiseCanExecuteChanged(); ConfigurarCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// Nullable start date; ExecuteSeleccionarFechaInicioCommand sets it together with
        /// FechaInicioStr.
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return fechaInicio; }
            set { SetProperty(ref fechaInicio, value); SiguientePaso3Command.RaiseCanExecuteChanged(); ConfigurarCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// Header of step 3, set when step 3 is confirmed; the setter also refreshes
        /// ConfigurarCommand.
        /// </summary>
        public string CabeceraPaso3
        {
            get { return cabeceraPaso3; }
            set { SetProperty(ref cabeceraPaso3, value); ConfigurarCommand.RaiseCanExecuteChanged(); }
        }
        #endregion
    }
    /// <summary>
    /// Argument type holding a goal, an operation id, an error flag and a list of associated card
    /// strings.
    /// </summary>
    public class AgregarMetodoAhorroRedondeoConfirmacionViewModelArgs : BaseViewModelArgs
    {

        public MetaItemViewModel Meta { get; set; }

        public string IdOperacion { get; set; }

        public bool HasError { get; set; }

        /// <summary>
        /// Can be assigned only from code in the same assembly, while the other properties are
        /// public to set.
        /// </summary>
        public List<string> TarjetasAsociadas { get; internal set; }
    }
}
