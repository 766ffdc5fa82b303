/*
 * Drives a three-step wizard that sets up a periodic transfer into a savings goal: step 1 picks a
 * source account, step 2 confirms the goal account, and step 3 takes the amount, periodicity and
 * start date. Initialize loads the amount limits and their display text, the image and both
 * account lists, then opens step 1. Selection commands set properties whose setters rebuild the
 * step headers and re-raise CanExecute on the Siguiente and Configurar commands.
 * ValidarImporteMaxMin both checks the amount and stores its parsed value. ConfigurarCommand packs
 * the choices into a TransferenciaPeriodica list and navigates to the detail step, passing the
 * incoming meta, operation id and Flat along.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

using TorteZa.Core.Converters;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;

using MvvmCross;

using MvvmCross.Commands;
using System.Linq;

using Mvx = MvvmCross.Mvx;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPeriodicoViewModel : BaseWizardViewModel<AgregarMetodoAhorroPeriodicoViewModelArgs>
    {
        /// <summary>
        /// Parsed amount that ExecuteConfigurarCommand sends; only ValidarImporteMaxMin writes it,
        /// setting the accepted value or 0.
        /// </summary>
        double _ImporteSeleccionado;
        /// <summary>
        /// Inclusive upper limit for the amount, read once in Initialize from the numeric parameter
        /// value.
        /// </summary>
        double _ImporteMaximoPeriodica;
        /// <summary>
        /// Inclusive lower limit, read the same way as the maximum; both stay 0 until Initialize
        /// has loaded them.
        /// </summary>
        double _ImporteMinimoPeriodica;
        byte[] _rutaImagen;
        /// <summary>
        /// Display text for the limits, built from the text fields of the parameters rather than
        /// from the numeric values used for validation.
        /// </summary>
        string _MinMax;
        public override bool OcultarToolbarInferior
        {
            get
            {
                return true;
            }
        }



        public AgregarMetodoAhorroPeriodicoViewModel()
        {

        }

        /// <summary>
        /// The order matters: the limits are loaded before any amount can be validated, the
        /// accounts before the periodicities, and Paso1Expanded is set last so step 1 opens with
        /// the other steps collapsed.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The manager is resolved from the IoC container on each call instead of being
                // injected.
                var parametrizaciones = await Mvx.IoCProvider.Resolve<IContratarCuentaMetasManager>().GetParametrizacionCuentaMetas();
                _ImporteMaximoPeriodica = Convert.ToDouble(parametrizaciones?.ImporteMaximoPeriodicaValor);
                _ImporteMinimoPeriodica = Convert.ToDouble(parametrizaciones?.ImporteMinimoPeriodicaValor);
                // The localized "MinMax" format receives the minimum and maximum texts as its
                // first and second arguments; a null argument is formatted as an empty string.
                MinMax = string.Format(GetLocalizedText("MinMax"), parametrizaciones?.ImporteMinimoPeriodicaTexto, parametrizaciones?.ImporteMaximoPeriodicaTexto);
                RutaImagen = await ObtenerImagen("ahorroperiodicometawelcome");
                // Fixed one-second pause before the accounts load.
                await Task.Delay(1000);
                // LoadCuentas fills both the goal account fields and the selectable source
                // accounts from a single GetMisCuentas call.
                await LoadCuentas();
                LoadPeriodicidades();
                // Setting this to true also sets Paso2Expanded and Paso3Expanded to false through
                // the setter cascade.
                Paso1Expanded = true;
            }
            catch (Exception ex)
            {
                // true is passed here only, unlike the other handlers, which pass false after a
                // failed setup load.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                // IsBusy is cleared in finally, so the busy state ends on both success and
                // failure.
                IsBusy = false;
            }
        }
        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        public string MinMax
        {
            get
            {
                return _MinMax;
            }
            set
            {
                SetProperty(ref _MinMax, value);
            }
        }

        /// <summary>
        /// Periodicity names are literal Spanish strings; ExecuteConfigurarCommand compares against
        /// "Semanal", so renaming them changes the mapping.
        /// </summary>
        void LoadPeriodicidades()
        {
            List<PeriodicidadItemViewModel> periodicidadesCopy = new List<PeriodicidadItemViewModel>();
            PeriodicidadItemViewModel Semanal = new PeriodicidadItemViewModel()
            {
                Nombre = "Semanal"
            };
            periodicidadesCopy.Add(Semanal);

            PeriodicidadItemViewModel Mensual = new PeriodicidadItemViewModel()
            {
                Nombre = "Mensual"
            };
            periodicidadesCopy.Add(Mensual);

            Periodicidades = periodicidadesCopy;
        }

        async Task LoadCuentas()
        {
            // One fetched list is split two ways below: one goal account and the list of operable
            // source accounts.
            var cuentaManagerModels = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

            CuentaManagerModel cuentaMeta = null;
            if (cuentaManagerModels != null && cuentaManagerModels.Any())
            {
                // The goal account is the first with Modo "90" and Convenio 0; if none matches,
                // the CuentaMeta fields stay unset.
                cuentaMeta = cuentaManagerModels.Where(c => c.Modo == "90" && c.Convenio == 0)?.FirstOrDefault();
            }
            if (cuentaMeta != null)
            {
                CuentaMetaNumero = cuentaMeta.Numero;
                CuentaMeta = cuentaMeta.Iban;
                // The header text pairs the masked IBAN with the localized "CuentaMeta" label; the
                // CuentaMetaSeleccionada setter builds the same string for step 2.
                CuentaMetaStr = StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta");
            }

            // Source accounts exclude every Modo "90" account. This line runs even when the
            // earlier null check failed, so a null result from GetMisCuentas throws here and
            // reaches the catch in Initialize.
            List<CuentaManagerModel> cuentas = cuentaManagerModels.Where(c => c.EsOperable && c.EsConsultable && c.Modo != "90").ToList();
            Cuentas = MappingCuentas(cuentas);
        }
        /// <summary>
        /// Copies each manager model into a new item view model with IsSelected false, so every
        /// account starts unselected; the balance is wrapped together with its currency symbol in
        /// an AmountViewModel.
        /// </summary>
        List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            List<CuentaItemViewModel> cuentasCopy = new List<CuentaItemViewModel>();

            foreach (var cuentaManagerModel in cuentaManagerModels)
            {
                var cuenta = new CuentaItemViewModel()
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
                cuentasCopy.Add(cuenta);
            }

            return cuentasCopy;
        }

        #region Commands

        IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created lazily on first access and then reused; the CanExecute lambda ignores
                // the tapped account and always allows the tap.
                return this._seleccionarCuentaCommand ??
                    (this._seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand()));
            }
        }

        /// <summary>
        /// Keeps single selection by clearing every account's IsSelected before marking the tapped
        /// one; assigning CuentaSeleccionada then rebuilds the step 1 header and enables
        /// SiguientePaso1Command.
        /// </summary>
        async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // If Cuentas was never loaded, this loop throws and the error goes to the catch
                // block below.
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }
                // Assumes the parameter is non-null; a null tap throws and is handled in the catch
                // block.
                cuenta.IsSelected = true;

                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }




        IMvxAsyncCommand _siguientePaso1Command;
        public IMvxAsyncCommand SiguientePaso1Command
        {
            get
            {
                return this._siguientePaso1Command ??
                    (this._siguientePaso1Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(), () => CanExecuteSiguientePaso1Command()));
            }
        }

        /// <summary>
        /// Only moves the wizard forward; the Paso2Expanded setter collapses steps 1 and 3.
        /// </summary>
        async Task ExecuteSiguientePaso1Command()
        {
            try
            {
                Paso2Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSiguientePaso1Command()
        {
            // Re-evaluated whenever CuentaSeleccionada is assigned, because that setter raises
            // CanExecuteChanged on this command.
            return CuentaSeleccionada != null;
        }


        IMvxAsyncCommand _seleccionarCuentaMetaCommand;
        public IMvxAsyncCommand SeleccionarCuentaMetaCommand
        {
            get
            {
                return this._seleccionarCuentaMetaCommand ??
                    (this._seleccionarCuentaMetaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarCuentaMetaCommand(), () => CanExecuteSeleccionarCuentaMetaCommand()));
            }
        }

        /// <summary>
        /// Step 2 has no list to choose from: the goal account is fixed by LoadCuentas, and this
        /// command only toggles whether the user has confirmed it.
        /// </summary>
        async Task ExecuteSeleccionarCuentaMetaCommand()
        {
            try
            {
                // The setter rebuilds CabeceraPaso2 and re-raises CanExecute for step 2 and
                // Configurar, so one tap confirms the goal account and a second tap withdraws the
                // confirmation.
                CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSeleccionarCuentaMetaCommand()
        {
            return true;
        }



        IMvxAsyncCommand _siguientePaso2Command;
        public IMvxAsyncCommand SiguientePaso2Command
        {
            get
            {
                return this._siguientePaso2Command ??
                    (this._siguientePaso2Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso2Command(), () => CanExecuteSiguientePaso2Command()));
            }
        }

        async Task ExecuteSiguientePaso2Command()
        {
            try
            {
                Paso3Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSiguientePaso2Command()
        {
            // Step 3 opens only after the goal account has been confirmed.
            return CuentaMetaSeleccionada;
        }


        IMvxAsyncCommand<PeriodicidadItemViewModel> _seleccionarPeriodicidadCommand;
        public IMvxAsyncCommand<PeriodicidadItemViewModel> SeleccionarPeriodicidadCommand
        {
            get
            {
                return this._seleccionarPeriodicidadCommand ??
                    (this._seleccionarPeriodicidadCommand = new MvxAsyncCommand<PeriodicidadItemViewModel>(async (periodicidad) => await ExecuteSeleccionarPeriodicidadCommand(periodicidad), (periodicidad) => CanExecuteSeleccionarPeriodicidadCommand()));
            }
        }

        /// <summary>
        /// PeriodicidadSeleccionada holds the option's Nombre, or an empty string when nothing is
        /// selected, so the step 3 and Configurar checks fail until an option is chosen.
        /// </summary>
        async Task ExecuteSeleccionarPeriodicidadCommand(PeriodicidadItemViewModel periodicidad)
        {
            try
            {
                // A null Periodicidades list or a null parameter throws here, and the catch block
                // handles it.
                foreach (var p in Periodicidades)
                {
                    p.Seleccionada = false;
                }
                // Tapping the already selected option clears it: all options are reset first, then
                // the tapped one is toggled, leaving at most one selected.
                periodicidad.Seleccionada = !periodicidad.Seleccionada;
                if (periodicidad.Seleccionada)
                {
                    PeriodicidadSeleccionada = periodicidad.Nombre;
                }
                else
                {
                    PeriodicidadSeleccionada = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSeleccionarPeriodicidadCommand()
        {
            return true;
        }

        IMvxAsyncCommand _seleccionarFechaInicioCommand;
        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get
            {
                return this._seleccionarFechaInicioCommand ??
                    (this._seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), () => CanExecuteSeleccionarFechaInicioCommand()));
            }
        }

        /// <summary>
        /// The picker lets the user choose tomorrow at the earliest and opens on the date already
        /// chosen, or on tomorrow when none has been chosen yet.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                // _dialogService and _navigationService come from the base view model and are used
                // here and in ExecuteConfigurarCommand.
                var res = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MinimumDate = DateTime.Now.AddDays(1),
                    SelectedDate = FechaInicio == null ? DateTime.Now.AddDays(1) : FechaInicio
                });

                if (res.HasValue)
                {
                    // FechaInicio keeps the full DateTime that is sent as FechaComienzo, while
                    // FechaInicioStr holds its dd/MM/yyyy text for the header and the checks.
                    FechaInicio = res.Value;
                    // FechaInicioStr, not FechaInicio, is what gates the step 3 and Configurar
                    // commands.
                    FechaInicioStr = res.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    // Cancelling the picker clears a previously chosen date rather than keeping
                    // it.
                    FechaInicio = null;
                    FechaInicioStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSeleccionarFechaInicioCommand()
        {
            return true;
        }



        IMvxAsyncCommand _siguientePaso3Command;
        public IMvxAsyncCommand SiguientePaso3Command
        {
            get
            {
                return this._siguientePaso3Command ??
                    (this._siguientePaso3Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso3Command(), () => CanExecuteSiguientePaso3Command()));
            }
        }
        /// <summary>
        /// Collapses step 3 without opening another step and writes its summary header, for example
        /// "Mensual - " followed by the start date in dd/MM/yyyy form.
        /// </summary>
        async Task ExecuteSiguientePaso3Command()
        {
            try
            {
                Paso3Expanded = false;
                CabeceraPaso3 = PeriodicidadSeleccionada + " - " + FechaInicioStr;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        bool CanExecuteSiguientePaso3Command()
        {
            // Step 3 needs a valid amount within limits, a periodicity and a start date;
            // Configurar also needs the source and goal accounts.
            return !String.IsNullOrEmpty(Importe) && ValidarImporteMaxMin(Importe) && !String.IsNullOrEmpty(PeriodicidadSeleccionada) && !String.IsNullOrEmpty(FechaInicioStr);
        }



        IMvxAsyncCommand _configurarCommand;
        public IMvxAsyncCommand ConfigurarCommand
        {
            get
            {
                return this._configurarCommand ??
                    (this._configurarCommand = new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand()));
            }
        }

        /// <summary>
        /// Builds a one-element transfer list; the amount comes from _ImporteSeleccionado rather
        /// than from parsing Importe again, so it holds whatever the last ValidarImporteMaxMin call
        /// stored.
        /// </summary>
        async Task ExecuteConfigurarCommand()
        {
            try
            {
                // The source is sent as the account number (NumCuenta), not the IBAN, and any
                // periodicity other than "Semanal" maps to Periodicidad.Mensual.
                List<TransferenciaPeriodica> transferenciasPeriodicas = new List<TransferenciaPeriodica>
                {
                    new TransferenciaPeriodica()
                    {
                        // The goal account sent comes from the navigation argument, not from the
                        // CuentaMeta found in LoadCuentas.
                        CuentaCccMetasDestino = InputParameter.Meta.CuentaMeta,
                        CuentaOrigenCcc = CuentaSeleccionada.NumCuenta,
                        FechaComienzo = FechaInicio,
                        Importe = Convert.ToDecimal(_ImporteSeleccionado),
                        MetaId = InputParameter.Meta.Id,
                        NombreTitular = App.Usuario.NombreCompleto,
                        Periodicidad = PeriodicidadSeleccionada == "Semanal" ? Periodicidad.Semanal : Periodicidad.Mensual
                    }
                };

                // The detail step receives the same IdOperacion, Meta and Flat values that arrived
                // in InputParameter, together with the new transfer list.
                AgregarMetodoAhorroPeriodicoDetalleViewModelArgs agregarMetodoAhorroPeriodicoDetalleArgs = new AgregarMetodoAhorroPeriodicoDetalleViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    NuevaTransferenciaPeriodica = transferenciasPeriodicas,
                    Flat = InputParameter.Flat
                };


                // The second argument, the presentation bundle, is passed as null.
                await _navigationService.Navigate<AgregarMetodoAhorroPeriodicoDetalleViewModel, AgregarMetodoAhorroPeriodicoDetalleViewModelArgs>(agregarMetodoAhorroPeriodicoDetalleArgs, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        /// <summary>
        /// Short-circuit order matters: ValidarImporteMaxMin runs only when the goal account is
        /// confirmed, Importe is non-empty and a source account is selected, and only that call
        /// updates _ImporteSeleccionado.
        /// </summary>
        bool CanExecuteConfigurarCommand()
        {
            // The explicit range check repeats one already done inside ValidarImporteMaxMin, using
            // the amount that call just stored.
            return CuentaMetaSeleccionada && !String.IsNullOrEmpty(Importe) && CuentaSeleccionada != null && ValidarImporteMaxMin(Importe)
                && (_ImporteSeleccionado >= _ImporteMinimoPeriodica
                && _ImporteSeleccionado <= _ImporteMaximoPeriodica) && !String.IsNullOrEmpty(PeriodicidadSeleccionada) && !String.IsNullOrEmpty(FechaInicioStr);
        }
        #endregion Commands
        #region Properties

        private string fechaInicioStr;
        /// <summary>
        /// Only a non-empty value here enables the step 3 and Configurar commands, which is why the
        /// date picker writes this text as well as FechaInicio.
        /// </summary>
        public string FechaInicioStr
        {
            get => fechaInicioStr;
            set
            {
                SetProperty(ref fechaInicioStr, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        private string cuentaMeta;
        /// <summary>
        /// Holds the goal account IBAN found by LoadCuentas; the step 2 header masks it.
        /// </summary>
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

        /// <summary>
        /// Goal account number copied from the same account as CuentaMeta; its backing field is
        /// declared below.
        /// </summary>
        public string CuentaMetaNumero
        {
            get { return _CuentaMetaNumero; }
            set { SetProperty(ref _CuentaMetaNumero, value); }
        }

        /// <summary>
        /// Assigning true builds the step 2 header from CuentaMeta, so CuentaMeta should already be
        /// loaded; if no goal account was found, the masking converter receives null.
        /// </summary>
        public bool CuentaMetaSeleccionada
        {
            get => cuentaMetaSeleccionada;
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);
                // The header shows the masked goal account only while it is selected and is
                // cleared when deselected.
                CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
                SiguientePaso2Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }
        string _CuentaMetaNumero;

        private List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        private CuentaItemViewModel cuentaSeleccionada;
        /// <summary>
        /// Each assignment rebuilds CabeceraPaso1 and re-raises CanExecute for
        /// SiguientePaso1Command and ConfigurarCommand, so the UI follows the selected account
        /// without further calls.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // Without an alias the header shows only the masked account number; with one it
                // becomes "masked - alias". A null selection clears the header.
                if (string.IsNullOrEmpty(CuentaSeleccionada?.Alias))
                {
                    // With a non-null value but no alias, a null result from the converter becomes
                    // an empty header instead of null.
                    CabeceraPaso1 = value == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) ?? "";
                }
                else
                {
                    CabeceraPaso1 = value == null ? null : StringToShortOfuscadoCuentaConverter.OfuscarNumero(CuentaSeleccionada.NumCuenta) + " - " + CuentaSeleccionada.Alias;
                }


                SiguientePaso1Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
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
        /// Only one step is expanded at a time; each of the three setters applies the same rule
        /// when set to true.
        /// </summary>
        public bool Paso1Expanded
        {
            get => paso1Expanded;
            set
            {
                SetProperty(ref paso1Expanded, value);
                if (value)
                {
                    // Expanding one step collapses the others; each setter only cascades when it
                    // is set to true, so the false assignments end the chain without recursion.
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
        /// <summary>
        /// Set to true by SiguientePaso1Command; closes steps 1 and 3.
        /// </summary>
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
        /// Set to true by SiguientePaso2Command and set to false by SiguientePaso3Command, which
        /// closes the last step without opening another.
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


        private List<PeriodicidadItemViewModel> periodicidades;
        /// <summary>
        /// Filled once by LoadPeriodicidades with two options; the periodicity command toggles
        /// their Seleccionada flags.
        /// </summary>
        public List<PeriodicidadItemViewModel> Periodicidades
        {
            get => periodicidades;
            set => SetProperty(ref periodicidades, value);
        }

        private string periodicidadSeleccionada;
        /// <summary>
        /// Holds the Nombre of the chosen option, "Semanal" or "Mensual", or an empty string after
        /// the choice is cleared.
        /// </summary>
        public string PeriodicidadSeleccionada
        {
            get => periodicidadSeleccionada;
            set
            {
                SetProperty(ref periodicidadSeleccionada, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        private string importe;
        /// <summary>
        /// Raw text typed by the user; it is only parsed inside ValidarImporteMaxMin, which runs
        /// whenever a CanExecute check is evaluated.
        /// </summary>
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Worked cases with a minimum of 10 and a maximum of 500: "25.5" becomes "25,5", matches
        /// the pattern, parses to 25.5 and is stored; "25,555" has three decimals and fails the
        /// pattern; "600" parses but lies above the maximum, so the method returns false and stores
        /// 0.
        /// </summary>
        bool ValidarImporteMaxMin(string value)
        {

            if (string.IsNullOrEmpty(value))
                return false;

            // Dots are turned into commas before matching, so "12.50" is read as 12,50 under
            // es-ES; as a result a dot can never act as a thousands separator here.
            var valueDouble = value.Replace(".", ",");

            // Under es-ES the decimal separator is a comma and the group separator is a dot; both
            // are escaped into the pattern below.
            CultureInfo localCulture = new CultureInfo("es-ES");
            var decimalDelimiter = localCulture.NumberFormat.NumberDecimalSeparator;
            var numberDelimiter = localCulture.NumberFormat.NumberGroupSeparator;

            // Accepts up to two decimals after the culture's decimal comma, with optional groups
            // of three digits and optional surrounding parentheses. For example, "1.234,5" becomes
            // "1,234,5" after the replace above and fails, while "1234,5" passes.
            var patternTrim = @"^\(?\s*\(?(((\d{1," + 3 + @"}((\" + numberDelimiter + @"\d{3})*|\d*))?(\" + decimalDelimiter + @"\d{1," + 2 + @"})?)|((\d{1," + 3 + @"}((\" + numberDelimiter + @"\d{3})*|\d*))(\" + decimalDelimiter + @"\d{0," + 2 + @"})?))\)?$";
            // The pattern is built and compiled again on every call, and CanExecute checks call
            // this method repeatedly.
            Regex reg = new Regex(patternTrim);
            Match match = reg.Match(valueDouble);

            // Only AllowDecimalPoint is given, so a group separator, sign or whitespace makes
            // TryParse fail even when the regex matched. The amount must satisfy both checks and
            // fall within the inclusive limits.
            var success = double.TryParse(valueDouble, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out var doubleValue);
            // Limits are inclusive: with a minimum of 10 and a maximum of 500, both "10" and "500"
            // are accepted.
            if (match.Success && success && doubleValue >= _ImporteMinimoPeriodica
                && doubleValue <= _ImporteMaximoPeriodica)
            {
                // This validator also stores the parsed amount as a side effect;
                // ExecuteConfigurarCommand sends _ImporteSeleccionado, so a CanExecute check must
                // run after the last edit to Importe.
                _ImporteSeleccionado = doubleValue;
                return true;
            }
            // A rejected input resets the stored amount to 0, so an earlier valid value is never
            // kept once the text becomes invalid.
            _ImporteSeleccionado = 0;
            return false;
        }

        private DateTime? fechaInicio;
        /// <summary>
        /// Raises CanExecute for the same two commands as FechaInicioStr, although only the string
        /// form appears in their conditions.
        /// </summary>
        public DateTime? FechaInicio
        {
            get => fechaInicio;
            set
            {
                SetProperty(ref fechaInicio, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }


        private string cabeceraPaso3;
        /// <summary>
        /// Written only by SiguientePaso3Command; the setter also re-raises CanExecute for
        /// ConfigurarCommand.
        /// </summary>
        public string CabeceraPaso3
        {
            get => cabeceraPaso3;
            set
            {
                SetProperty(ref cabeceraPaso3, value);
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

    }
}
