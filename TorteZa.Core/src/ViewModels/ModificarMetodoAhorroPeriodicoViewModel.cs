/*
 * Runs a three-step wizard that edits an existing periodic transfer into a savings-goal account.
 * Step 1 picks the source account, step 2 shows the goal account, and step 3 takes the amount,
 * frequency and start date. Initialize loads the usable accounts and the two frequencies, prefills
 * every field from the transfer whose Id matches InputParameter.MetodoAhorroId, sends a tracking
 * state and reads the allowed amount range. Property setters raise CanExecuteChanged on the step
 * and update commands, and the CanExecute checks call ValidarImporte, which also stores the parsed
 * amount. ActualizarCommand packages the edited transfer and navigates to the detail screen, but
 * only when something differs from the stored transfer.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPeriodicoViewModel : BaseWizardViewModel<ModificarMetodoAhorroPeriodicoViewModelArgs>
    {
        /// <summary>
        /// Start date of the stored transfer as loaded by CargarDatos; unlike FechaInicio, the date
        /// picker does not change it.
        /// </summary>
        public DateTime? _fechaInicio;
        /// <summary>
        /// Image bytes loaded at the end of Initialize.
        /// </summary>
        private byte[] _rutaImagen;
        /// <summary>
        /// Analytics properties created in Initialize, filled in ExecuteConfigurarCommand and
        /// handed to the detail screen.
        /// </summary>
        private PropiedadesFlat _flat;

        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Parsed amount, written only by ValidarImporte, which sets 0 when the amount is invalid;
        /// ExecuteConfigurarCommand sends this value, so it reflects the last validation run by a
        /// CanExecute check.
        /// </summary>
        double _ImporteModificado;
        /// <summary>
        /// Allowed amount range from the parametrization service. Both stay 0 until near the end of
        /// Initialize, so until then only an amount of 0 passes ValidarImporte.
        /// </summary>
        double _ImporteMaximoPeriodica;
        double _ImporteMinimoPeriodica;

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguientePaso1Command;
        private IMvxAsyncCommand _seleccionarCuentaMetaCommand;
        private IMvxAsyncCommand _siguientePaso2Command;
        private IMvxAsyncCommand<PeriodicidadItemViewModel> _seleccionarPeriodicidadCommand;
        private IMvxAsyncCommand _seleccionarFechaInicioCommand;
        private IMvxAsyncCommand _siguientePaso3Command;
        private IMvxAsyncCommand _actualizarCommand;

        public ModificarMetodoAhorroPeriodicoViewModel()
        {
        }

        /// <summary>
        /// Order matters here: accounts and frequencies must be loaded before CargarDatos looks up
        /// the transfer's account and frequency in them. Any exception skips the remaining steps
        /// and goes to HandleTalvotixError, and IsBusy is cleared in finally either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadCuentas();
                LoadPeriodicidades();
                // Opens step 1; the Paso setters collapse the other steps.
                Paso1Expanded = true;

                await CargarDatos();

                // Created after CargarDatos and before the tracking call, which reads its
                // TransactionId.
                _flat = new PropiedadesFlat();
                InicioModificacionMetaAdobe();

                IContratarCuentaMetasManager cuentaMetasManager = Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>();

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.GetParametrizacionCuentaMetasResponse parametrizacion = await cuentaMetasManager.GetParametrizacionCuentaMetas();
                _ImporteMaximoPeriodica = Convert.ToDouble(parametrizacion?.ImporteMaximoPeriodicaValor);
                _ImporteMinimoPeriodica = Convert.ToDouble(parametrizacion?.ImporteMinimoPeriodicaValor);
                // The localized format string is filled with the minimum and maximum amounts as
                // display text.
                MinMax = string.Format(GetLocalizedText("MinMax"), parametrizacion?.ImporteMinimoPeriodicaTexto, parametrizacion?.ImporteMaximoPeriodicaTexto);
                RutaImagen = await ObtenerImagen("ahorroperiodicometawelcome");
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

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        /// <summary>
        /// Prefills the wizard from the transfer being modified, and does nothing if no transfer
        /// has the Id InputParameter.MetodoAhorroId. If Cuentas was never set because no accounts
        /// were loaded, the Where call throws and the exception reaches the catch in Initialize.
        /// </summary>
        private async Task CargarDatos()
        {
            var transferencia = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.Where(t => t.Id == InputParameter?.MetodoAhorroId).FirstOrDefault();
            if (transferencia != null)
            {
                // The account is matched by number; if none matches, CuentaSeleccionada becomes
                // null and the selection command only clears every flag.
                CuentaSeleccionada = Cuentas.Where(c => c.NumCuenta == transferencia.CuentaOrigenCcc).FirstOrDefault();
                await ExecuteSeleccionarCuentaCommand(CuentaSeleccionada);
                _fechaInicio = transferencia.FechaComienzo;

                FechaInicio = transferencia.FechaComienzo;
                FechaInicioStr = transferencia.FechaComienzo.HasValue ? transferencia.FechaComienzo.Value.ToString("dd/MM/yyyy") : "";
                // Marks step 2 as done, which also fills CabeceraPaso2; no runnable command
                // changes it afterwards.
                CuentaMetaSeleccionada = true;

                // ValidarModificacion compares the current text against the same ToString
                // conversion of the stored amount, so an untouched amount compares equal.
                Importe = transferencia?.Importe?.ToString();
                PeriodicidadSeleccionada = transferencia.Periodicidad.HasValue ? transferencia.Periodicidad.Value.ToString() : "";
                // Matching is by name, so only stored frequencies whose text is "Semanal" or
                // "Mensual" find an item. A null item makes the selection command throw inside its
                // own try, and the error goes to HandleTalvotixError.
                var periodicidad = Periodicidades.Where(p => p.Nombre == transferencia.Periodicidad.ToString()).FirstOrDefault();
                await ExecuteSeleccionarPeriodicidadCommand(periodicidad);

                // The header and Continuar are set as if step 3 had been confirmed, so the update
                // command can become available without reopening the steps.
                CabeceraPaso3 = PeriodicidadSeleccionada + " - " + FechaInicioStr;
                Continuar = true;
            }
        }

        /// <summary>
        /// The names also serve as keys: CargarDatos matches them to the stored frequency text, and
        /// ExecuteConfigurarCommand maps "Semanal" to the weekly value and any other name to
        /// monthly.
        /// </summary>
        private void LoadPeriodicidades()
        {
            var periodicidades = new List<PeriodicidadItemViewModel>();

            var periodicidad = new PeriodicidadItemViewModel { Nombre = "Semanal" };
            periodicidades.Add(periodicidad);

            periodicidad = new PeriodicidadItemViewModel { Nombre = "Mensual" };
            periodicidades.Add(periodicidad);

            Periodicidades = periodicidades;
        }

        /// <summary>
        /// Fetches the user's accounts, sets the goal account label and keeps only accounts that
        /// are operable, consultable and whose Modo is not "90". Cuentas stays unset when none
        /// remain. When the edited transfer's source account is among them, it is selected through
        /// SeleccionarCuentaCommand.
        /// </summary>
        private async Task LoadCuentas()
        {
            ICuentasManager _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

            var misCuentas = await _cuentasManager.GetMisCuentas();

            if (misCuentas != null && misCuentas.Any())
            {
                CuentaMeta = InputParameter.Meta.CuentaMeta;
                // Shows the goal account number masked, followed by a localized label.
                CuentaMetaStr = TorteZa.Core.Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta");

                var transferencia = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.Where(t => t.Id == InputParameter?.MetodoAhorroId).FirstOrDefault();
                var listaCuentasCompleta = MappingCuentas(misCuentas.Where(c => c.EsOperable && c.EsConsultable && c.Modo != "90").ToList());

                if (listaCuentasCompleta != null && listaCuentasCompleta.Any())
                {
                    Cuentas = listaCuentasCompleta;
                }

                if (transferencia != null && listaCuentasCompleta != null && listaCuentasCompleta.Any())
                {
                    var cuentaItem = listaCuentasCompleta != null ? listaCuentasCompleta.Where(c => c.NumCuenta == transferencia.CuentaOrigenCcc).FirstOrDefault() : null;
                    if (cuentaItem != null)
                    {
                        await SeleccionarCuentaCommand.ExecuteAsync(cuentaItem);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the manager models into unselected list items; NumCuenta comes from Numero, which
        /// is the value the transfer's CuentaOrigenCcc is compared with.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentas = new List<CuentaItemViewModel>();

            foreach (var cuenta in cuentaManagerModels)
            {
                var model = new CuentaItemViewModel()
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
                cuentas.Add(model);
            }

            return cuentas;
        }

        #region Commands

        /// <summary>
        /// Each command is created on first access and cached in its field, so the
        /// RaiseCanExecuteChanged calls in the setters reach the same instance the view is bound
        /// to.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                return _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(
                    async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                    (cuenta) => CanExecuteSeleccionarCuentaCommand());
            }
        }
        /// <summary>
        /// Keeps a single selection: clears IsSelected on every account, then flags the given one.
        /// A null argument clears all flags and sets CuentaSeleccionada to null. If Cuentas is
        /// null, the loop throws and the error goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }

                if (cuenta != null)
                {
                    cuenta.IsSelected = true;
                }

                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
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
                return _siguientePaso1Command ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguientePaso1Command(),
                    () => CanExecuteSiguientePaso1Command());
            }
        }
        /// <summary>
        /// Only opens step 2; the command is enabled once an account is selected.
        /// </summary>
        private async Task ExecuteSiguientePaso1Command()
        {
            try
            {
                Paso2Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSiguientePaso1Command()
        {
            return CuentaSeleccionada != null;
        }

        public IMvxAsyncCommand SeleccionarCuentaMetaCommand
        {
            get
            {
                return _seleccionarCuentaMetaCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarCuentaMetaCommand(),
                    () => CanExecuteSeleccionarCuentaMetaCommand());
            }
        }
        private async Task ExecuteSeleccionarCuentaMetaCommand()
        {
            try
            {
                CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Always false, so a bound control cannot toggle the goal account; CuentaMetaSeleccionada
        /// is set to true only in CargarDatos.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaMetaCommand()
        {
            return false;
        }

        public IMvxAsyncCommand SiguientePaso2Command
        {
            get
            {
                return _siguientePaso2Command ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguientePaso2Command(),
                    () => CanExecuteSiguientePaso2Command());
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
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Step 3 opens only after step 2 is marked done.
        /// </summary>
        private bool CanExecuteSiguientePaso2Command()
        {
            return CuentaMetaSeleccionada;
        }

        public IMvxAsyncCommand<PeriodicidadItemViewModel> SeleccionarPeriodicidadCommand
        {
            get
            {
                return _seleccionarPeriodicidadCommand ??= new MvxAsyncCommand<PeriodicidadItemViewModel>(
                    async (periodicidad) => await ExecuteSeleccionarPeriodicidadCommand(periodicidad),
                    (periodicidad) => CanExecuteSeleccionarPeriodicidadCommand());
            }
        }
        /// <summary>
        /// Clears every item and then toggles the given one. When the item belongs to
        /// Periodicidades, the loop has already cleared it, so the toggle sets it to true and
        /// PeriodicidadSeleccionada to its name; tapping the selected item again keeps it selected.
        /// </summary>
        private async Task ExecuteSeleccionarPeriodicidadCommand(PeriodicidadItemViewModel periodicidad)
        {
            try
            {
                foreach (var p in Periodicidades)
                {
                    p.Seleccionada = false;
                }
                periodicidad.Seleccionada = !periodicidad.Seleccionada;
                if (periodicidad.Seleccionada)
                    PeriodicidadSeleccionada = periodicidad.Nombre;
                else
                    PeriodicidadSeleccionada = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarPeriodicidadCommand()
        {
            return true;
        }
        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get
            {
                return _seleccionarFechaInicioCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarFechaInicioCommand(),
                    () => CanExecuteSeleccionarFechaInicioCommand());
            }
        }
        /// <summary>
        /// Opens a date picker limited to dates from tomorrow up to the goal's target date. A null
        /// result, such as a cancel, leaves the current date untouched.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                IDialogService _dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
                // Both branches of the SelectedDate condition yield the current FechaInicio value,
                // so the picker opens on the date now shown.
                var fechaSeleccionada = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = InputParameter.Meta.FechaObjetivo,
                    MinimumDate = DateTime.Now.AddDays(1),
                    SelectedDate = _fechaInicio != FechaInicio ? FechaInicio : _fechaInicio
                });

                if (fechaSeleccionada != null)
                {
                    FechaInicio = fechaSeleccionada;
                    // Uses the same dd/MM/yyyy format as CargarDatos; a non-empty FechaInicioStr
                    // is what the step 3 and update checks test.
                    FechaInicioStr = fechaSeleccionada.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarFechaInicioCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePaso3Command
        {
            get
            {
                return _siguientePaso3Command ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguientePaso3Command(),
                    () => CanExecuteSiguientePaso3Command());
            }
        }
        /// <summary>
        /// Collapses step 3, summarises it in the header and sets Continuar, which the update
        /// command requires.
        /// </summary>
        private async Task ExecuteSiguientePaso3Command()
        {
            try
            {
                Paso3Expanded = false;
                Continuar = true;
                CabeceraPaso3 = PeriodicidadSeleccionada + " - " + FechaInicioStr;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Evaluating this runs ValidarImporte, which rewrites _ImporteModificado.
        /// </summary>
        private bool CanExecuteSiguientePaso3Command()
        {
            return !string.IsNullOrEmpty(Importe) &&
                   ValidarImporte(Importe) &&
                   !string.IsNullOrEmpty(PeriodicidadSeleccionada) &&
                   !string.IsNullOrEmpty(FechaInicioStr);

        }

        /// <summary>
        /// Dots become commas, and the text is parsed with the es-ES culture allowing only a
        /// decimal point. So "12.50" and "12,50" both give 12.5, while signs, spaces or "1.000,50"
        /// (which becomes "1,000,50") fail. A value inside [min, max] is stored in
        /// _ImporteModificado; any failure stores 0 and returns false.
        /// </summary>
        private bool ValidarImporte(string importe)
        {
            if (double.TryParse(importe.Replace(".", ","), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out double s))
            {
                if (s >= _ImporteMinimoPeriodica && s <= _ImporteMaximoPeriodica)
                {
                    _ImporteModificado = s;
                    return true;
                }
            }
            _ImporteModificado = 0;
            return false;
        }

        public IMvxAsyncCommand ActualizarCommand
        {
            get
            {
                return _actualizarCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteConfigurarCommand(),
                    () => CanExecuteConfigurarCommand());
            }
        }
        /// <summary>
        /// Builds the modified transfer from the current selections, fills the analytics properties
        /// and navigates to the detail screen with the goal, the transfer Id, the source IBAN and
        /// the transfer; this method calls no service itself.
        /// </summary>
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                var iban = CuentaSeleccionada.Iban;
                // The amount comes from _ImporteModificado, not from the Importe text, and any
                // frequency other than "Semanal" becomes Mensual.
                var transferenciaMetaModificada = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodica()
                {
                    CuentaCccMetasDestino = InputParameter.Meta.CuentaMeta,
                    CuentaOrigenCcc = CuentaSeleccionada.NumCuenta,
                    Importe = Convert.ToDecimal(_ImporteModificado),
                    FechaComienzo = FechaInicio,
                    Id = InputParameter.MetodoAhorroId,
                    NombreTitular = App.Usuario.NombreCompleto,
                    Periodicidad = PeriodicidadSeleccionada == "Semanal" ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.Periodicidad.Semanal : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.Periodicidad.Mensual,
                };

                // These analytics values travel to the detail screen inside args.
                _flat.ProcessOrigin = "menu operativas";
                _flat.ProcessTerm = InputParameter?.Meta?.Categoria.ToString();
                _flat.ProductCode = InputParameter?.Meta?.CuentaMeta;
                _flat.ProductName = "cuenta ahorro metas";

                ModificarMetodoAhorroPeriodicoDetalleViewModelArgs args = new ModificarMetodoAhorroPeriodicoDetalleViewModelArgs
                {
                    Meta = InputParameter.Meta,
                    MetodoAhorroId = InputParameter.MetodoAhorroId,
                    Iban = iban,
                    TransferenciaMetaModificada = transferenciaMetaModificada,
                    Flat = _flat
                };

                await _navigationService.Navigate<ModificarMetodoAhorroPeriodicoDetalleViewModel, ModificarMetodoAhorroPeriodicoDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Order matters: CuentaSeleccionada is checked for null before ValidarModificacion
        /// dereferences it. The check also requires Continuar, which is set only when step 3 is
        /// confirmed or prefilled.
        /// </summary>
        private bool CanExecuteConfigurarCommand()
        {
            return CuentaMetaSeleccionada &&
                   !string.IsNullOrEmpty(Importe) &&
                   ValidarImporte(Importe) && _ImporteModificado >= _ImporteMinimoPeriodica && _ImporteModificado <= _ImporteMaximoPeriodica &&
                   CuentaSeleccionada != null &&
                   !string.IsNullOrEmpty(PeriodicidadSeleccionada) &&
                   !string.IsNullOrEmpty(FechaInicioStr) &&
                   Continuar &&
                   ValidarModificacion();
        }

        /// <summary>
        /// Returns true when the source account, frequency text, amount text or start date differs
        /// from the stored transfer. The amount is compared as text, so a different way of writing
        /// the same amount counts as a change. If no stored transfer matches, every comparison is
        /// against null, so any non-null field makes it true.
        /// </summary>
        private bool ValidarModificacion()
        {
            var transferencia = InputParameter.Meta.MetodosAhorroAsociados?.TransferenciasPeriodicas?.Where(t => t.Id == InputParameter?.MetodoAhorroId).FirstOrDefault();

            if ((CuentaSeleccionada.NumCuenta != transferencia?.CuentaOrigenCcc ||
                PeriodicidadSeleccionada != transferencia?.Periodicidad?.ToString() ||
                Importe != transferencia?.Importe.ToString() ||
                FechaInicio != transferencia?.FechaComienzo))
            {
                return true;
            }
            return false;
        }
        #region getter and setter
        /// <summary>
        /// Display text of the allowed amount range.
        /// </summary>
        public string MinMax
        {
            get => _MinMax;
            set => SetProperty(ref _MinMax, value);
        }

        private string _MinMax;

        #region fechas
        private string fechaInicioStr;
        /// <summary>
        /// This setter and the ones below notify the commands whose CanExecute reads the property,
        /// so bound buttons refresh when the value changes.
        /// </summary>
        public string FechaInicioStr
        {
            get => fechaInicioStr;
            set
            {
                SetProperty(ref fechaInicioStr, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion
        #region cuenta meta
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
        #endregion
        #region cuentas
        private bool cuentaMetaSeleccionada;
        /// <summary>
        /// Setting it also builds the step 2 header from the masked goal account, or sets the
        /// header to null when false.
        /// </summary>
        public bool CuentaMetaSeleccionada
        {
            get => cuentaMetaSeleccionada;
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);
                CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
                SiguientePaso2Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }

        private List<CuentaItemViewModel> cuentas;
        /// <summary>
        /// Stays null until LoadCuentas finds at least one usable account.
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        private CuentaItemViewModel cuentaSeleccionada;
        /// <summary>
        /// Updates the step 1 header: the masked number alone when there is no alias (an empty
        /// string if masking returns null), the masked number plus alias otherwise, and null when
        /// no account is selected.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                if (string.IsNullOrEmpty(CuentaSeleccionada?.Alias))
                {
                    CabeceraPaso1 = CuentaSeleccionada == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) ?? "";
                }
                else
                {
                    CabeceraPaso1 = CuentaSeleccionada == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada?.NumCuenta) + " - " + CuentaSeleccionada.Alias;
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
        /// <summary>
        /// Expanding one step collapses the other two. Setting false touches nothing else, so the
        /// chained assignments do not recurse.
        /// </summary>
        public bool Paso1Expanded
        {
            get => paso1Expanded;
            set
            {
                SetProperty(ref paso1Expanded, value);
                if (value)
                {
                    Paso2Expanded = Paso3Expanded = false;
                }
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
                {
                    Paso1Expanded = Paso3Expanded = false;
                }
            }
        }

        private bool paso3Expanded;
        /// <summary>
        /// Follows the same collapse rule as the other two steps.
        /// </summary>
        public bool Paso3Expanded
        {
            get => paso3Expanded;
            set
            {
                SetProperty(ref paso3Expanded, value);
                if (value)
                {
                    Paso2Expanded = Paso1Expanded = false;
                }
            }
        }
        #endregion
        #region importe
        private List<PeriodicidadItemViewModel> periodicidades;
        public List<PeriodicidadItemViewModel> Periodicidades
        {
            get => periodicidades;
            set => SetProperty(ref periodicidades, value);
        }

        private string periodicidadSeleccionada;
        /// <summary>
        /// Holds the chosen frequency name, or an empty string when none is chosen; a non-empty
        /// value is required by step 3 and by the update command.
        /// </summary>
        public string PeriodicidadSeleccionada
        {
            get => periodicidadSeleccionada;
            set
            {
                SetProperty(ref periodicidadSeleccionada, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        private string importe;
        /// <summary>
        /// Raw amount text, validated only through ValidarImporte in the CanExecute checks.
        /// </summary>
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        private DateTime? fechaInicio;
        /// <summary>
        /// Current start date, compared with the stored transfer's date in ValidarModificacion.
        /// </summary>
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
        private bool continuar;
        /// <summary>
        /// Set when step 3 is confirmed or prefilled; required by ActualizarCommand.
        /// </summary>
        public bool Continuar
        {
            get => continuar;
            set
            {
                SetProperty(ref continuar, value);
                ActualizarCommand.RaiseCanExecuteChanged();
            }
        }
        private string cabeceraPaso3;
        public string CabeceraPaso3
        {
            get => cabeceraPaso3;
            set => SetProperty(ref cabeceraPaso3, value);
        }
        #endregion

        #endregion

        #endregion

        #region ADOBE
        /// <summary>
        /// Returns no data layer; the screen's state is tracked explicitly in
        /// InicioModificacionMetaAdobe.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer() => null;

        /// <summary>
        /// Sends the tracking state for entering the modification flow. It is called once from
        /// Initialize after _flat exists, with the product code and process term taken from the
        /// goal.
        /// </summary>
        private void InicioModificacionMetaAdobe()
        {
            TrackState(new DataLayerBuilder()
               .WithSubsections("mis finanzas", "mis metas", "modificar meta", "modificar objetivo ahorro", "", "")
               .WithProductName("cuenta ahorro metas")
               .WithProductType("cuentas")
               .WithProductCode(InputParameter?.Meta?.CuentaMeta)
               .WithTransactionID(_flat?.TransactionId)
               .WithProcessStep("")
               .WithProcessType("operativa cliente")
               .WithProcessName("modificar meta")
               .WithProcessTerm(InputParameter?.Meta?.Metodo)
               .WithProcessOrigin("menu operativas")
               .Build());
        }
        #endregion
    }
}
