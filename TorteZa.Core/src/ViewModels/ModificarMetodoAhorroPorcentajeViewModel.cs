/*
 * Drives a wizard that edits an existing percentage-of-income saving method of a goal, picked out
 * of InputParameter.Meta by InputParameter.MetodoAhorroId. Initialize loads the user's accounts
 * first and then fills the form from the saved method: source account, start date, percentage and
 * limit. The form has three collapsible steps: the source account, the goal account (already
 * marked) and the percentage, limit and start date. Every input setter raises CanExecuteChanged on
 * the step commands and on ActualizarCommand. Their predicates re-validate the text fields and
 * cache the parsed numbers. ActualizarCommand is offered only when all inputs are valid and differ
 * from the saved method, and it then hands the edited method to the detail screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPorcentajeViewModel : BaseWizardViewModel<ModificarMetodoAhorroPorcentajeViewModelArgs>
    {
        /// <summary>
        /// Returning true asks the base wizard to hide its bottom toolbar on this screen.
        /// </summary>
        public override bool OcultarToolbarInferior => true;

        public DateTime? _fechaInicio;
        private PropiedadesFlat _flat;
        double _ImportePorcentaje;
        double _ImporteLimite;

        public ModificarMetodoAhorroPorcentajeViewModel()
        {
        }

        /// <summary>
        /// IsBusy is raised for the whole load and cleared in finally, so an error handed to
        /// HandleTalvotixError still leaves the screen usable.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // LoadCuentas must run before CargarDatos, because CargarDatos searches the
                // Cuentas list that LoadCuentas fills.
                await LoadCuentas();

                // Expanding step 1 collapses steps 2 and 3 through the Paso1Expanded setter.
                Paso1Expanded = true;

                await CargarDatos();

                _flat = new PropiedadesFlat();
                // The image is fetched as raw bytes and bound through RutaImagen.
                RutaImagen = await ObtenerImagen("ahorroporcentajeingresosmetawelcome");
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

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        /// <summary>
        /// Copies the saved method into the form. If InputParameter names no saved method, nothing
        /// is filled and Continuar stays false, so ActualizarCommand stays unavailable.
        /// </summary>
        private async Task CargarDatos()
        {
            // Looks up by Id the same way LoadCuentas and ValidarModificacion do. A null at any
            // level of the chain gives null instead of throwing.
            var transferencia = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault(t => t.Id == InputParameter?.MetodoAhorroId);

            if (transferencia != null)
            {
                // The saved source is looked up by Iban here, as LoadCuentas looks it up.
                CuentaSeleccionada = Cuentas.FirstOrDefault(c => c.Iban == transferencia.IbanCuentaOrigen);

                // Called directly rather than through the command, so every item's IsSelected is
                // cleared and only the found account is marked; a null result leaves nothing
                // marked.
                await ExecuteSeleccionarCuentaCommand(CuentaSeleccionada);

                _fechaInicio = transferencia.FechaInicio;

                // FechaInicio and FechaInicioStr are always set as a pair, here and in the date
                // picker. This is why a non-empty FechaInicioStr lets ExecuteConfigurarCommand
                // read FechaInicio.Value.
                FechaInicio = transferencia.FechaInicio;
                FechaInicioStr = transferencia.FechaInicio.ToString("dd/MM/yyyy");
                // Marks the goal account as chosen, which also builds CabeceraPaso2 and enables
                // SiguientePaso2Command.
                CuentaMetaSeleccionada = true;

                // The step-3 header first shows the saved start date. ExecuteSiguientePaso3Command
                // later replaces it with the percentage.
                CabeceraPaso3 = "Ahorro porcentual - " + FechaInicioStr;

                // Values are shown as saved, in the es-ES form that the validations read, for
                // example 12.6 becomes "12,6". ValidarModificacion writes the saved values the
                // same way, so an untouched form counts as unchanged.
                Porcentaje = transferencia.Porcentaje.ToString(CultureConfiguration.EsES);
                Limite = transferencia.LimiteAhorroMaximo.ToString(CultureConfiguration.EsES);

                // In this class Continuar is set only here, so ActualizarCommand is available only
                // for an existing saved method.
                Continuar = true;
            }
        }

        #region Paso 1

        /// <summary>
        /// Fills Cuentas with the accounts that are both operable and consultable and whose Modo is
        /// not "90". If the manager returns null or an empty list, Cuentas and CuentaMeta are left
        /// unset.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

            var cuentasResult = await cuentasManager.GetMisCuentas();

            if (cuentasResult != null && cuentasResult.Any())
            {
                // The goal account number is taken from the goal itself, not from the accounts
                // list, and shown masked with a localized suffix.
                CuentaMeta = InputParameter.Meta.CuentaMeta;
                CuentaMetaStr = StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta");
                var transferencia = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault(t => t.Id == InputParameter?.MetodoAhorroId);

                var cuentasMapping = MappingCuentas(cuentasResult.Where(c => c.EsOperable && c.EsConsultable && c.Modo != "90").ToList());
                if (cuentasMapping != null && cuentasMapping.Any())
                {
                    // Cuentas is replaced only when at least one account survived the filter.
                    Cuentas = cuentasMapping;
                }

                // Preselects the saved source account when its Iban is among the filtered
                // accounts. CargarDatos repeats this selection afterwards.
                if (transferencia != null && cuentasMapping != null && cuentasMapping.Any())
                {
                    var transferenciaCuenta = cuentasMapping?.FirstOrDefault(c => c.Iban == transferencia.IbanCuentaOrigen);

                    if (transferenciaCuenta != null)
                    {
                        await SeleccionarCuentaCommand.ExecuteAsync(transferenciaCuenta);
                    }
                }
            }
        }

        /// <summary>
        /// Projects manager models into list items, one per input and in the same order. Each item
        /// starts unselected, and the balance is wrapped with the currency symbol.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentas = new List<CuentaItemViewModel>();

            foreach (var cuenta in cuentaManagerModels)
            {
                var cuentaItem = new CuentaItemViewModel
                {
                    Alias = cuenta.Alias,
                    CodigoMoneda = cuenta.CodigoMoneda,
                    Iban = cuenta.Iban,
                    NumCuenta = cuenta.Numero,
                    IdBanco = cuenta.IdBanco,
                    IdInternoCuenta = cuenta.IdInternoCuenta,
                    IsSelected = false,
                    SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                    SimboloMoneda = cuenta.SimboloMoneda
                };

                cuentas.Add(cuentaItem);
            }

            return cuentas;
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => { await ExecuteSeleccionarCuentaCommand(cuenta); }, (CuentaItemViewModel cuenta) => { return CanExecuteSeleccionarCuentaCommand(); }));
            }
        }

        /// <summary>
        /// Keeps exactly one item marked: it clears IsSelected on every account and then sets it on
        /// the chosen one. CuentaSeleccionada is then updated, and its setter refreshes the step-1
        /// header and the command states.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var cuentaAux in Cuentas)
                {
                    cuentaAux.IsSelected = false;
                }

                if (cuenta != null)
                {
                    cuenta.IsSelected = true;
                }

                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Account selection is always allowed; SiguientePaso1Command enforces that an account is
        /// chosen.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }
        #endregion

        #region Paso 2

        private IMvxAsyncCommand _siguientePaso1Command;
        public IMvxAsyncCommand SiguientePaso1Command
        {
            get
            {
                return _siguientePaso1Command ?? (_siguientePaso1Command = new MvxAsyncCommand(async () => { await ExecuteSiguientePaso1Command(); }, () => { return CanExecuteSiguientePaso1Command(); }));
            }
        }

        /// <summary>
        /// Opening step 2 collapses the other two steps through the Paso2Expanded setter.
        /// </summary>
        private async Task ExecuteSiguientePaso1Command()
        {
            try
            {
                Paso2Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSiguientePaso1Command()
        {
            return CuentaSeleccionada != null;
        }
        #endregion

        #region Paso 3

        private IMvxAsyncCommand _seleccionarCuentaMetaCommand;
        public IMvxAsyncCommand SeleccionarCuentaMetaCommand
        {
            get
            {
                return _seleccionarCuentaMetaCommand ?? (_seleccionarCuentaMetaCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarCuentaMetaCommand(); }, () => { return CanExecuteSeleccionarCuentaMetaCommand(); }));
            }
        }

        /// <summary>
        /// Flips the goal-account flag, whose setter rebuilds CabeceraPaso2 and refreshes dependent
        /// commands.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaMetaCommand()
        {
            try
            {
                CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Reports false in every case, so a bound control sees this toggle as unavailable.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaMetaCommand()
        {
            return false;
        }
        #endregion

        #region Paso4

        private IMvxAsyncCommand _siguientePaso2Command;
        public IMvxAsyncCommand SiguientePaso2Command
        {
            get
            {
                return _siguientePaso2Command ?? (_siguientePaso2Command = new MvxAsyncCommand(async () => { await ExecuteSiguientePaso2Command(); }, () => { return CanExecuteSiguientePaso2Command(); }));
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
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Step 2 can be left only while the goal account is marked.
        /// </summary>
        private bool CanExecuteSiguientePaso2Command()
        {
            return CuentaMetaSeleccionada;
        }
        #endregion

        #region Paso 5
        private IMvxAsyncCommand _seleccionarFechaInicioCommand;
        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get
            {
                return _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarFechaInicioCommand(); }, () => { return CanExecuteSeleccionarFechaInicioCommand(); }));
            }
        }

        private string _MinMax;
        public string MinMax
        {
            get { return _MinMax; }
            set { SetProperty(ref _MinMax, value); }
        }

        /// <summary>
        /// Opens a cancellable date picker whose range starts now and ends at the goal's
        /// FechaObjetivo. It opens on the current FechaInicio, or on now when none is set.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var selectedDateTime = await _dialogService.DatePickerAsync(new Services.DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = InputParameter.Meta.FechaObjetivo,
                    MinimumDate = DateTime.Now,
                    SelectedDate = FechaInicio ?? DateTime.Now
                });

                // A null result means the dialog was cancelled, and the previous date is kept.
                if (selectedDateTime != null)
                {
                    FechaInicio = selectedDateTime.Value;
                    // The text uses the dd/MM/yyyy form that CargarDatos also writes.
                    FechaInicioStr = selectedDateTime.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarFechaInicioCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _descubrirIngresosCommand;
        public IMvxAsyncCommand DescubrirIngresosCommand
        {
            get
            {
                return _descubrirIngresosCommand ?? (_descubrirIngresosCommand = new MvxAsyncCommand(async () => { await ExecuteDescubrirIngresosCommand(); }));
            }
        }

        /// <summary>
        /// Opens the explanatory screen of the create flow; no arguments are passed and no result
        /// is read.
        /// </summary>
        private async Task ExecuteDescubrirIngresosCommand()
        {
            try
            {
                await _navigationService.Navigate<CrearMetaAhorroPorcentajeDescubreViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private string fechaInicioStr;
        public string FechaInicioStr
        {
            get => fechaInicioStr;
            // Besides storing the text, this refreshes both commands whose predicates check
            // FechaInicioStr.
            set
            {
                SetProperty(ref fechaInicioStr, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Paso 6

        private IMvxAsyncCommand _siguientePaso3Command;
        public IMvxAsyncCommand SiguientePaso3Command
        {
            get
            {
                return _siguientePaso3Command ?? (_siguientePaso3Command = new MvxAsyncCommand(async () => { await ExecuteSiguientePaso3Command(); }, () => { return CanExecuteSiguientePaso3Command(); }));
            }
        }

        /// <summary>
        /// Collapses step 3 and puts the percentage in its header. For example, Porcentaje "12,6"
        /// gives "12,6 %".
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
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// The checks are joined with &amp;&amp; and stop at the first failure. Each validator call
        /// also refreshes the cached numeric value it parses.
        /// </summary>
        private bool CanExecuteSiguientePaso3Command()
        {
            return !string.IsNullOrEmpty(Porcentaje)
                    && ValidarPorcentaje(Porcentaje)
                    && !string.IsNullOrEmpty(Limite)
                    && ValidarLimite(Limite)
                    && !string.IsNullOrEmpty(FechaInicioStr);
        }

        /// <summary>
        /// Accepts a non-negative number with at most two decimals and stores the parsed value in
        /// _ImportePorcentaje; otherwise it stores 0. Trace: "12.5" becomes "12,5", matches the
        /// pattern and parses as 12.5.
        /// </summary>
        private bool ValidarPorcentaje(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // A dot typed as the decimal mark is turned into the es-ES comma, so "7.25" and "7,25"
            // are read the same.
            var stringValue = value.Replace(".", ",");
            var culture = new CultureInfo("es-ES");
            var decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
            var groupSeparator = culture.NumberFormat.NumberGroupSeparator;

            // The pattern allows an optional opening parenthesis and whitespace, then digits with
            // an optional comma and up to two decimals. "12,345" fails because it has three
            // decimals.
            var regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            var match = regex.Match(stringValue);
            // NumberStyles.AllowDecimalPoint alone admits no sign, thousands separator or
            // surrounding whitespace, so text such as "-3" is not read as a number.
            var isNumeric = double.TryParse(
                                                stringValue,
                                                System.Globalization.NumberStyles.AllowDecimalPoint,
                            System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"),
                                                out double decimalValue);
            if (match.Success && isNumeric && decimalValue >= 0)
            {
                _ImportePorcentaje = decimalValue;
                return true;
            }
            // A rejected value resets the cache, so a stale earlier number is not kept for
            // ExecuteConfigurarCommand.
            _ImportePorcentaje = 0;
            return false;
        }

        /// <summary>
        /// Same rules as ValidarPorcentaje, but the parsed value goes to _ImporteLimite, which
        /// ExecuteConfigurarCommand sends as LimiteAhorroMaximo. For example, "300,5" stores 300.5.
        /// </summary>
        private bool ValidarLimite(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            var stringValue = value.Replace(".", ",");
            var culture = new CultureInfo("es-ES");
            var decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
            var groupSeparator = culture.NumberFormat.NumberGroupSeparator;

            var regex = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            var match = regex.Match(stringValue);
            var isNumeric = double.TryParse(
                                                stringValue,
                                                System.Globalization.NumberStyles.AllowDecimalPoint,
                            System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"),
                                                out double decimalValue);
            if (match.Success && isNumeric && decimalValue >= 0)
            {
                _ImporteLimite = decimalValue;
                return true;
            }
            _ImporteLimite = 0;
            return false;
        }
        #endregion

        #region Actualizar
        private IMvxAsyncCommand _actualizarCommand;

        /// <summary>
        /// The command runs ExecuteConfigurarCommand, and its predicate is
        /// CanExecuteConfigurarCommand.
        /// </summary>
        public IMvxAsyncCommand ActualizarCommand
        {
            get
            {
                return _actualizarCommand ?? (_actualizarCommand = new MvxAsyncCommand(async () => { await ExecuteConfigurarCommand(); }, () => { return CanExecuteConfigurarCommand(); }));
            }
        }

        /// <summary>
        /// Builds the edited method and opens the detail screen with it; nothing is saved here.
        /// Reading CuentaSeleccionada.Iban and FechaInicio.Value relies on the predicate having
        /// ensured both are set.
        /// </summary>
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                var ibanCuentaOrigen = CuentaSeleccionada.Iban;

                // The percentage and the limit come from the values stored by the last
                // ValidarPorcentaje and ValidarLimite calls.
                var data = new AhorroPorcentualIngreso
                {
                    FechaInicio = FechaInicio.Value,
                    FechaModificacion = DateTime.Now,
                    Id = InputParameter.MetodoAhorroId,
                    NombreUsuario = App.Usuario.NombreCompleto,
                    Porcentaje = Convert.ToDecimal(_ImportePorcentaje),
                    LimiteAhorroMaximo = Convert.ToDecimal(_ImporteLimite),
                    IbanCuentaMetasDestino = CuentaMeta,
                    IbanCuentaOrigen = CuentaSeleccionada.Iban
                };

                // The detail screen receives the goal, the method id, the edited method and the
                // source Iban.
                var args = new ModificarMetodoAhorroPorcentajeDetalleViewModelArgs
                {
                    Meta = InputParameter.Meta,
                    MetodoAhorroId = InputParameter.MetodoAhorroId,
                    TransferenciaMetaModificada = data,
                    Iban = ibanCuentaOrigen
                };

                await _navigationService.Navigate<ModificarMetodoAhorroPorcentajeDetalleViewModel, ModificarMetodoAhorroPorcentajeDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// The order of the &amp;&amp; checks matters. CuentaSeleccionada is tested for null before
        /// ValidarModificacion reads its Iban, and the validators run before this point, so the
        /// cached numbers match the current text.
        /// </summary>
        private bool CanExecuteConfigurarCommand()
        {
            return CuentaMetaSeleccionada
                    && !string.IsNullOrEmpty(Porcentaje)
                    && ValidarPorcentaje(Porcentaje)
                    && !string.IsNullOrEmpty(Limite)
                    && ValidarLimite(Limite)
                    && CuentaSeleccionada != null
                    && !string.IsNullOrEmpty(FechaInicioStr)
                    && Continuar
                    && ValidarModificacion();
        }

        /// <summary>
        /// Returns true as soon as one field differs from the saved method: the source Iban, the
        /// percentage text, the limit text or the start date. If all four match, the update stays
        /// disabled.
        /// </summary>
        private bool ValidarModificacion()
        {
            // The saved method is found again on each call instead of being kept from CargarDatos.
            var transferencia = InputParameter.Meta.MetodosAhorroAsociados.AhorrosPorcentualesIngresos.Where(t => t.Id == InputParameter?.MetodoAhorroId).FirstOrDefault();

            // When no saved method is found, the Iban is compared with null, and any selected
            // account with an Iban counts as changed.
            if (CuentaSeleccionada.Iban != transferencia?.IbanCuentaOrigen)
            {
                return true;
            }

            // The comparison is textual against the saved value as CargarDatos writes it.
            // "12,6" matches a saved 12.6, but "12,60" counts as a change.
            if (Porcentaje != transferencia.Porcentaje.ToString(CultureConfiguration.EsES))
            {
                return true;
            }

            if (Limite != transferencia.LimiteAhorroMaximo.ToString(CultureConfiguration.EsES))
            {
                return true;
            }

            // FechaInicio is compared with the full saved DateTime, so a date with a different
            // time of day also counts as a change.
            if (FechaInicio != transferencia?.FechaInicio)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region INotifyPropertyChanged

        private string cuentaMeta;
        public string CuentaMeta
        {
            get => cuentaMeta;
            set => SetProperty(ref cuentaMeta, value);
        }

        private string cuentaMetaStr;
        public string CuentaMetaStr
        {
            get => cuentaMetaStr;
            set => SetProperty(ref cuentaMetaStr, value);
        }

        private bool cuentaMetaSeleccionada;
        public bool CuentaMetaSeleccionada
        {
            get => cuentaMetaSeleccionada;
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);
                // Turning the flag on rebuilds the step-2 header from the masked goal account
                // number. Turning it off clears the header.
                CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
                SiguientePaso2Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// This stays null until LoadCuentas finds at least one account that passes its filter.
        /// </summary>
        private List<CuentaItemViewModel> cuentas;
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

                // The step-1 header is the masked account number, followed by " - " and the alias
                // when the alias is non-empty. A null selection clears the header.
                if (string.IsNullOrEmpty(CuentaSeleccionada?.Alias))
                {
                    CabeceraPaso1 = value == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) ?? "";
                }
                else
                {
                    CabeceraPaso1 = value == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) + " - " + CuentaSeleccionada.Alias;
                }

                SiguientePaso1Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        private string cabeceraPaso1;
        public string CabeceraPaso1
        {
            get => cabeceraPaso1;
            set => SetProperty(ref cabeceraPaso1, value);
        }
        private bool paso1Expanded;
        public bool Paso1Expanded
        {
            get => paso1Expanded;
            set
            {
                SetProperty(ref paso1Expanded, value);
                // Steps are exclusive: making one step expanded collapses the other two. Setting a
                // step to false has no further effect, so the nested assignments do not loop.
                if (value)
                    Paso2Expanded = Paso3Expanded = false;
            }
        }

        private string cabeceraPaso2;
        public string CabeceraPaso2
        {
            get => cabeceraPaso2;
            set => SetProperty(ref cabeceraPaso2, value);
        }

        private bool paso2Expanded;
        public bool Paso2Expanded
        {
            get => paso2Expanded;
            set
            {
                SetProperty(ref paso2Expanded, value);
                if (value)
                    Paso1Expanded = Paso3Expanded = false;
            }
        }

        private bool paso3Expanded;
        public bool Paso3Expanded
        {
            get => paso3Expanded;
            set
            {
                SetProperty(ref paso3Expanded, value);
                if (value)
                    Paso2Expanded = Paso1Expanded = false;
            }
        }
        /// <summary>
        /// The picker's starting date, the request's FechaInicio and the change check all read this
        /// value.
        /// </summary>
        private DateTime? fechaInicio;
        public DateTime? FechaInicio
        {
            get => fechaInicio;
            set
            {
                SetProperty(ref fechaInicio, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Porcentaje and Limite hold the raw text as typed. They are parsed only by the
        /// validators, in the es-ES form that CargarDatos also writes.
        /// </summary>
        private string _Porcentaje;
        public string Porcentaje
        {
            get { return _Porcentaje; }
            set
            {
                SetProperty(ref _Porcentaje, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _Limite;
        public string Limite
        {
            get { return _Limite; }
            set
            {
                SetProperty(ref _Limite, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Continuar refreshes only ActualizarCommand, since no other command checks it.
        /// </summary>
        private bool continuar;
        public bool Continuar
        {
            get => continuar;
            set
            {
                SetProperty(ref continuar, value);
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// The step-3 header shows the saved start date until the step is confirmed, and then the
        /// percentage.
        /// </summary>
        private string cabeceraPaso3;
        public string CabeceraPaso3
        {
            get => cabeceraPaso3;
            set => SetProperty(ref cabeceraPaso3, value);
        }
        #endregion
    }
}
