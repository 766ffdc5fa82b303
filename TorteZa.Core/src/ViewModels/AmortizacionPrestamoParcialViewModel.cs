/*
 * Drives a four-step wizard for a partial early repayment of a loan: pick a loan, pick a charge
 * account, enter an amount and settle the repayment type, then simulate the repayment and open a
 * detail screen with the result. Initialize loads either the single loan named in the input
 * arguments or the listed loans from the global position, together with the eligible accounts.
 * When exactly one loan results, it selects that loan and advances to the account step. Each
 * selection command resets or unlocks later steps, and property setters re-raise CanExecuteChanged
 * so the next and final commands follow the current selection. The Expanded properties act as an
 * accordion, and each step pushes an analytics record built from InputParameter.Flat, which the
 * loan and amount setters keep filled.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard state is held in per-step fields. Later steps depend on earlier selections, so
    /// choosing a loan clears steps 2 to 4, and choosing an account clears the amount.
    /// </summary>
    public class AmortizacionPrestamoParcialViewModel : BaseReturnableWizardViewModel<AmortizacionPrestamoParcialViewModelArgs>
    {
        private List<AmortizacionPrestamoParcialItemViewModel> listResult;

        private bool _DesplegablePrestamosDisable;
        private string amortizar;
        #region Pasos
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar { get { return true; } }
        #region Paso 1

        private List<AmortizacionPrestamoParcialItemViewModel> prestamos;
        private AmortizacionPrestamoParcialItemViewModel prestamoSeleccionado;
        private IMvxAsyncCommand<AmortizacionPrestamoParcialItemViewModel> _seleccionarPrestamoCommand;
        private IMvxAsyncCommand _siguientePrestamoCommand;

        #endregion
        #region Paso 2
        private List<CuentaItemViewModel> cuentas;
        private CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        private bool cuentaCargoEnabled;
        #endregion
        #region Paso 3
        private string importeStr;
        private string importeTitulo;
        private bool importeEnabled;
        private AmountViewModel _saldoFinal;
        private IMvxAsyncCommand _siguienteImporteCommand;
        private IMvxAsyncCommand mantenerCuotaCommand;
        private IMvxAsyncCommand mantenerDuracionCommand;

        #endregion
        #region Paso 4
        private string tipoAmortizacionStr;
        private bool mantenerCuotaSeleted;
        private bool mantenerDuracionSelected;
        private bool tipoAmortizacionEnabled;
        private bool avisoTipoAmortizacion;
        private IMvxAsyncCommand _amortizarPrestamoCommand;

        #endregion

        #endregion
        #region Constructor

        public AmortizacionPrestamoParcialViewModel() { }

        #endregion

        #region IMvxViewModel Implementation

        /// <summary>
        /// Order matters here. Data loads first, and step 1 is tracked even if no loans come back.
        /// The empty check then shows an alert and returns to the root view, and only after that
        /// does the pre-repayment notice appear. Errors from any load go to HandleTalvotixError
        /// with true as its second argument. The finally block clears IsBusy on every path,
        /// including the early return.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {

                IsBusy = true;
                Title = GetLocalizedText("Title");
                Amortizar = GetLocalizedText("Amortizar");

                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.NumPrestamo))
                {
                    await LoadDataPrestamo();
                    // Inside this branch NumPrestamo is non-empty, so this always sets true for a
                    // screen opened on a specific loan.
                    DesplegablePrestamosDisable = !string.IsNullOrEmpty(InputParameter.NumPrestamo);
                }
                else
                {
                    await LoadData();

                }

                ResumenFlatSeleccionPrestamo();

                // Covers a null list and also a LoadData run that filtered out every loan, for
                // example when each one has TipoUltimaAmortizacion Ninguno or its situation query
                // threw.
                if (Prestamos == null || !Prestamos.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("SinPrestamos"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
                    return;
                }

                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("AntesDeAmortizarDescripcion"), GetLocalizedText("AntesDeAmortizar"), GetLocalizedSharedText("Ok"));

                // The NumPrestamo path always yields exactly one loan, and LoadData may too.
                // Selecting it through the command clears later-step values, then advancing opens
                // the account section.
                if (Prestamos.Count() == 1)
                {
                    await SeleccionarPrestamoCommand.ExecuteAsync(Prestamos.First());
                    await SiguientePrestamoCommand.ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Builds a one-item loan list, already marked selected, from the loan number in the
        /// arguments. Unlike LoadData, it does not drop a loan whose TipoUltimaAmortizacion is
        /// Ninguno. It then loads accounts with the same filter as LoadData and opens the account
        /// step directly.
        /// </summary>
        private async Task LoadDataPrestamo()
        {
            var prestamosRequest = new ConsultaSituacionPrestamoRequest
            {
                Prestamo = InputParameter.NumPrestamo
            };
            // If this query throws, Prestamos is never assigned and Initialize's catch takes over,
            // skipping the empty-list alert.
            var detallePrestamo = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>().ConsultaSituacionPrestamo(prestamosRequest);
            prestamos = new List<AmortizacionPrestamoParcialItemViewModel>();
            AmortizacionPrestamoParcialItemViewModel amortizacionPrestamoParcialItemViewModel = new AmortizacionPrestamoParcialItemViewModel
            {
                Nombre = InputParameter.Alias,
                Numero = InputParameter.NumPrestamo,
                NumeroOfuscado = "***" + InputParameter.NumPrestamo.Substring(0, 4),
                Pendiente = new AmountViewModel(Convert.ToDouble(detallePrestamo.Saldo), "€"),
                Total = new AmountViewModel(Convert.ToDouble(detallePrestamo.Limite0), "€"),
                TipoUltimaAmortizacion = detallePrestamo.TipoUltimaAmortizacion,
                FechaConcesion = detallePrestamo.FechaConcesion,
                IsSelected = true,
                PendienteStr = GetLocalizedText("PendienteStr"),
                TotalStr = GetLocalizedText("TotalStr"),
            };

            prestamos.Add(amortizacionPrestamoParcialItemViewModel);

            Prestamos = prestamos;
            PrestamoSeleccionado = amortizacionPrestamoParcialItemViewModel;

            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentasList = await cuentasManager
                .GetMisCuentas();

            // Keeps accounts that are both operable and queryable and whose IBAN has one of five
            // listed two-character codes at zero-based index 14. An IBAN shorter than 16
            // characters makes Substring throw and aborts the load.
            var cuentasAux = cuentasList
                .Where(c => c.EsOperable && c.EsConsultable)
                .Where(c => new[] { "01", "03", "06", "93", "94" }.Contains(c.Iban.Substring(14, 2)))
                .ToList();

            Cuentas = MappingCuentas(cuentasAux);
            // Opens the account step straight away, because the only loan is already selected.
            CuentaExpanded = true;
            CuentaCargoEnabled = true;
        }
        /// <summary>
        /// Fetches loans of the Financiacion_PRESTAMOS type and the user's accounts in parallel,
        /// then queries each loan's situation one after another. A loan is listed only if its query
        /// succeeds and its TipoUltimaAmortizacion is not Ninguno. A loan whose query throws is
        /// left out, and the screen does not fail. It leaves the loan section open for the user to
        /// choose.
        /// </summary>
        private async Task LoadData()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _posicionGlobalmanager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();

            var _prestamosPosicionGlobalTask = _posicionGlobalmanager.ObtenerProductosPorTipo(new[] { "Financiacion_PRESTAMOS" });
            var cuentasTask = _cuentasManager.GetMisCuentas();

            // WhenAll lets both requests run concurrently; the awaits that follow only unwrap the
            // completed results.
            await Task.WhenAll(_prestamosPosicionGlobalTask, cuentasTask);

            var prestamosPosicionGlobalList = await _prestamosPosicionGlobalTask;
            var cuentasList = await cuentasTask;

            var prestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
            var listPrestamos = new List<AmortizacionPrestamoParcialItemViewModel>();
            foreach (var prestamo in prestamosPosicionGlobalList.Financiacion.Prestamos.ToList())
            {
                try
                {
                    ConsultaSituacionPrestamoResponse detallePrestamo = new ConsultaSituacionPrestamoResponse();
                    detallePrestamo = await prestamosManager.ConsultaSituacionPrestamo(new ConsultaSituacionPrestamoRequest { Prestamo = prestamo.Numero });
                    // Loans whose last repayment type is Ninguno are excluded from the
                    // partial-repayment list.
                    if (detallePrestamo.TipoUltimaAmortizacion != TipoAmortizacion.Ninguno)
                    {
                        listPrestamos.Add(MappingPrestamo(detallePrestamo, prestamo));
                    }
                }
                catch
                {

                }
            }
            Prestamos = listPrestamos;

            await _cuentasManager
                   .GetMisCuentas();

            // Accounts come from the list fetched in parallel above and use the same operable,
            // queryable and IBAN-code filter as LoadDataPrestamo.
            Cuentas = MappingCuentas(cuentasList
                .Where(c => c.EsOperable && c.EsConsultable)
                .Where(c => new[] { "01", "03", "06", "93", "94" }.Contains(c.Iban.Substring(14, 2)))
                .ToList());
            PrestamoExpanded = true;
        }

        /// <summary>
        /// Converts manager account models into selectable items and skips any account that
        /// CuentasHelper.EsCuentaMetas flags, given the whole list. Every item starts unselected.
        /// Disponible is copied as-is because CalculateBalanceAfterTransaction computes the final
        /// balance from it, while SaldoCapital feeds the amount limit.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            List<CuentaItemViewModel> cuentaItemViewModels = new List<CuentaItemViewModel>();
            foreach (var cuentaManagerModel in cuentaManagerModels)
            {
                if (!CuentasHelper.EsCuentaMetas(cuentaManagerModel.Iban, cuentaManagerModels))
                {
                    var cuentaItemViewModel = new CuentaItemViewModel
                    {
                        Alias = cuentaManagerModel.Alias,
                        CodigoMoneda = cuentaManagerModel.CodigoMoneda,
                        Iban = cuentaManagerModel.Iban,
                        IbanFormateado = cuentaManagerModel.IbanFormateado,
                        IdBanco = cuentaManagerModel.IdBanco,
                        IdInternoCuenta = cuentaManagerModel.IdInternoCuenta,
                        IsSelected = false,
                        SaldoCapital = new AmountViewModel(cuentaManagerModel.SaldoCapital, cuentaManagerModel.SimboloMoneda),
                        Disponible = cuentaManagerModel.Disponible,
                        DisponibleStr = GetLocalizedText("Disponible"),
                        SimboloMoneda = cuentaManagerModel.SimboloMoneda
                    };
                    cuentaItemViewModels.Add(cuentaItemViewModel);
                }
            }

            return cuentaItemViewModels;
        }

        /// <summary>
        /// Same mapping as the single-loan item in LoadDataPrestamo, but the alias and number come
        /// from the global-position entry and IsSelected is false, since the user picks the loan
        /// from the list.
        /// </summary>
        private AmortizacionPrestamoParcialItemViewModel MappingPrestamo(ConsultaSituacionPrestamoResponse detallePrestamo, PosicionGlobalCuentaPerfiladaDto prestamo) => new AmortizacionPrestamoParcialItemViewModel
        {
            Nombre = prestamo.Alias,
            Numero = prestamo.Numero,
            NumeroOfuscado = "***" + prestamo.Numero.Substring(0, 4),
            Pendiente = new AmountViewModel(Convert.ToDouble(detallePrestamo.Saldo), "€"),
            Total = new AmountViewModel(Convert.ToDouble(detallePrestamo.Limite0), "€"),
            TipoUltimaAmortizacion = detallePrestamo.TipoUltimaAmortizacion,
            FechaConcesion = detallePrestamo.FechaConcesion,
            IsSelected = false,
            PendienteStr = GetLocalizedText("PendienteStr"),
            TotalStr = GetLocalizedText("TotalStr"),
        };
        #endregion
        #region Campos
        /// <summary>
        /// Set only by Initialize, and only when the screen opened for a specific loan number.
        /// </summary>
        public bool DesplegablePrestamosDisable
        {
            get { return _DesplegablePrestamosDisable; }
            set { SetProperty(ref _DesplegablePrestamosDisable, value); }
        }

        /// <summary>
        /// Label of the final action button. It starts as the Amortizar text and switches to
        /// ReevisarYAmortizar once a repayment type is set.
        /// </summary>
        public string Amortizar
        {
            get { return amortizar; }
            set { SetProperty(ref amortizar, value); }
        }
        #endregion
        #region Propiedades
        #region Paso 1

        public List<AmortizacionPrestamoParcialItemViewModel> Prestamos
        {
            get { return prestamos; }
            set { SetProperty(ref prestamos, value); }
        }

        /// <summary>
        /// Besides storing the value, this re-evaluates the step-1 next command and the final
        /// command. It also copies the loan name and number into InputParameter.Flat, where the
        /// step 2 to 4 analytics calls read them as product name and code. A null value leaves Flat
        /// unchanged.
        /// </summary>
        public AmortizacionPrestamoParcialItemViewModel PrestamoSeleccionado
        {
            get { return prestamoSeleccionado; }
            set
            {
                SetProperty(ref prestamoSeleccionado, value);
                SiguientePrestamoCommand.RaiseCanExecuteChanged();
                AmortizarPrestamoCommand.RaiseCanExecuteChanged();
                if (value != null)
                {
                    InputParameter.Flat.ProductName = PrestamoSeleccionado.Nombre;
                    InputParameter.Flat.ProductCode = PrestamoSeleccionado.Numero;
                }
            }
        }

        #endregion
        #region Paso 2
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { SetProperty(ref cuentas, value); }
        }

        /// <summary>
        /// Re-evaluates the account next command and the final command, and recomputes SaldoFinal.
        /// Clearing the account, as loan selection does, therefore also sets SaldoFinal to null.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                AmortizarPrestamoCommand.RaiseCanExecuteChanged();
                CalculateBalanceAfterTransaction();
            }
        }
        #endregion

        #region Paso 3

        public bool CuentaCargoEnabled
        {
            get { return cuentaCargoEnabled; }
            set { SetProperty(ref cuentaCargoEnabled, value); }
        }

        /// <summary>
        /// Every change re-evaluates both amount-dependent commands, copies the text to
        /// Flat.ProcessQuantity for the step 3 and 4 analytics, and recomputes SaldoFinal. An empty
        /// string is still copied, so resetting the amount also resets the tracked quantity.
        /// </summary>
        public string ImporteStr
        {
            get { return importeStr; }
            set
            {
                SetProperty(ref importeStr, value);
                SiguienteImporteCommand.RaiseCanExecuteChanged();
                AmortizarPrestamoCommand.RaiseCanExecuteChanged();
                if (value != null)
                {
                    InputParameter.Flat.ProcessQuantity = value;
                }
                CalculateBalanceAfterTransaction();
            }
        }

        public string ImporteTitulo
        {
            get { return importeTitulo; }
            set { SetProperty(ref importeTitulo, value); }
        }

        public bool ImporteEnabled
        {
            get { return importeEnabled; }
            set { SetProperty(ref importeEnabled, value); }
        }

        /// <summary>
        /// Preview of the account's available balance after the entered amount; it is null whenever
        /// no account is selected.
        /// </summary>
        public AmountViewModel SaldoFinal
        {
            get { return _saldoFinal; }
            set { SetProperty(ref _saldoFinal, value); }
        }


        #endregion
        #region Paso 4
        public string TipoAmortizacionStr
        {
            get { return tipoAmortizacionStr; }
            set { SetProperty(ref tipoAmortizacionStr, value); }
        }

        /// <summary>
        /// The two Mantener setters do not raise AmortizarPrestamoCommand.CanExecuteChanged. Code
        /// that changes them either raises it itself or sets AvisoTipoAmortizacion afterwards,
        /// whose setter does.
        /// </summary>
        public bool MantenerCuotaSelected
        {
            get { return mantenerCuotaSeleted; }
            set { SetProperty(ref mantenerCuotaSeleted, value); }
        }
        public bool MantenerDuracionSelected
        {
            get { return mantenerDuracionSelected; }
            set { SetProperty(ref mantenerDuracionSelected, value); }
        }
        public bool TipoAmortizacionEnabled
        {
            get { return tipoAmortizacionEnabled; }
            set { SetProperty(ref tipoAmortizacionEnabled, value); }
        }
        /// <summary>
        /// True when the loan's previous repayment type was applied automatically. While it is set,
        /// both manual type commands are disabled, so the preselected type cannot be changed.
        /// </summary>
        public bool AvisoTipoAmortizacion
        {
            get { return avisoTipoAmortizacion; }
            set
            {
                SetProperty(ref avisoTipoAmortizacion, value);
                MantenerCuotaCommand.RaiseCanExecuteChanged();
                MantenerDuracionCommand.RaiseCanExecuteChanged();
                AmortizarPrestamoCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #endregion
        #region Comandos
        #region Paso 1
        /// <summary>
        /// Commands are created lazily on first read, so the setters that call
        /// RaiseCanExecuteChanged build them on demand.
        /// </summary>
        public IMvxAsyncCommand<AmortizacionPrestamoParcialItemViewModel> SeleccionarPrestamoCommand => 
            _seleccionarPrestamoCommand ??= new MvxAsyncCommand<AmortizacionPrestamoParcialItemViewModel>(
                async (prestamo) => await ExecuteSeleccionarPrestamoCommand(prestamo),
                (prestamo) => CanExecuteSeleccionarPrestamoCommand());

        /// <summary>
        /// Makes the given loan the only selected one and clears everything from steps 2 to 4:
        /// account, amount, title, type flags and label. It also disables the amount and type
        /// sections. A null loan throws on IsSelected and goes to HandleTalvotixError before
        /// PrestamoSeleccionado changes.
        /// </summary>
        private async Task ExecuteSeleccionarPrestamoCommand(AmortizacionPrestamoParcialItemViewModel prestamo)
        {
            try
            {
                foreach (var p in Prestamos)
                {
                    p.IsSelected = false;
                }

                prestamo.IsSelected = true;
                PrestamoSeleccionado = prestamo;

                CuentaSeleccionada = null;
                // Chained assignment gives ImporteTitulo the empty string, then ImporteStr.
                // CuentaSeleccionada is already null at this point, so the balance recalculation
                // leaves SaldoFinal null.
                ImporteStr = ImporteTitulo = string.Empty;
                AvisoTipoAmortizacion = false;
                MantenerCuotaSelected = false;
                MantenerDuracionSelected = false;
                TipoAmortizacionStr = string.Empty;
                ImporteEnabled = false;
                TipoAmortizacionEnabled = false;

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Enabled whenever at least one loan exists; the loan passed in is not checked.
        /// </summary>
        private bool CanExecuteSeleccionarPrestamoCommand()
        {
            return Prestamos != null && Prestamos.Any();
        }

        public IMvxAsyncCommand SiguientePrestamoCommand => 
            _siguientePrestamoCommand ??= new MvxAsyncCommand(
                async () => await ExecuteSiguientePrestamoCommand(),
                () => CanExecuteSiguientePrestamoCommand());

        /// <summary>
        /// Only opens and enables the account section, because the account list was already loaded
        /// during Initialize.
        /// </summary>
        private async Task ExecuteSiguientePrestamoCommand()
        {
            try
            {
                CuentaExpanded = true;
                CuentaCargoEnabled = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSiguientePrestamoCommand()
        {
            return PrestamoSeleccionado != null;
        }

        #endregion
        #region Paso 2
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => 
            _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(
                async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                (cuenta) => CanExecuteSeleccionarCuentaCommand());

        /// <summary>
        /// Selects the account exclusively and empties the amount and its title, because the valid
        /// amount range depends on this account's SaldoCapital. The step-4 type flags are left as
        /// they are.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var p in Cuentas)
                {
                    p.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                ImporteStr = ImporteTitulo = string.Empty;

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        public IMvxAsyncCommand SiguienteCuentaCargoCommand =>
            _siguienteCuentaCargoCommand ??= new MvxAsyncCommand(
                async () => await ExecuteSiguienteCuentaCargoCommand(),
                () => CanExecuteSiguienteCuentaCargoCommand());

        /// <summary>
        /// Opens the amount section, which collapses the account section through the accordion
        /// setters, and records the step 2 analytics event.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                ImporteExpanded = true;
                ImporteEnabled = true;
                ResumenFlatSeleccionCuenta();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }

        #endregion
        #region Paso 3
        public IMvxAsyncCommand SiguienteImporteCommand =>
            _siguienteImporteCommand ??= new MvxAsyncCommand(
                async () => await ExecuteSiguienteImporteCommand(),
                () => CanExecuteSiguienteImporteCommand());

        /// <summary>
        /// Builds the amount title with the amount to two decimals, so 150 is inserted as 150.00,
        /// then opens the type section and records step 3. AvisoTipoAmortizacion is assigned after
        /// CheckTipoAmortizacion has set the type flags, so its setter's CanExecuteChanged calls
        /// see the final state.
        /// </summary>
        private async Task ExecuteSiguienteImporteCommand()
        {
            try
            {
                ImporteTitulo = string.Format(GetLocalizedText("ImporteTitulo"), importeStr.ToDouble().ToString("F2"));
                TipoAmortizacionExpanded = true;
                AvisoTipoAmortizacion = CheckTipoAmortizacion();
                ResumenFlatSeleccionImporte();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Requires an account and an amount from 50 up to the account's SaldoCapital, inclusive.
        /// With SaldoCapital 300, an amount of 49.99 or 300.01 keeps the button disabled, while 50
        /// or 300 enables it.
        /// </summary>
        private bool CanExecuteSiguienteImporteCommand()
        {
            return CuentaSeleccionada != null 
                && !string.IsNullOrEmpty(ImporteStr) 
                && ImporteStr.ToDouble() >= 50
                && ImporteStr.ToDouble() <= cuentaSeleccionada.SaldoCapital.AmountValue;
        }

        /// <summary>
        /// When the loan's last repayment used one of the two partial types, this preselects that
        /// same type, opens and enables the type section and relabels the action button. It then
        /// returns true, so the manual type commands become disabled. For any other type it clears
        /// the type flags and label and returns false, leaving the choice to the user.
        /// </summary>
        private bool CheckTipoAmortizacion()
        {
            if (PrestamoSeleccionado.TipoUltimaAmortizacion == TipoAmortizacion.MantenerCuotaReducirPlazo ||
                PrestamoSeleccionado.TipoUltimaAmortizacion == TipoAmortizacion.MantenerPlazoReducirCuota)
            {
                if (PrestamoSeleccionado.TipoUltimaAmortizacion == TipoAmortizacion.MantenerCuotaReducirPlazo)
                {
                    MantenerCuotaSelected = true;
                    MantenerDuracionSelected = false;

                    TipoAmortizacionExpanded = true;
                    TipoAmortizacionEnabled = true;

                    Amortizar = GetLocalizedText("ReevisarYAmortizar");
 
                    TipoAmortizacionStr = GetLocalizedText("MantenerCuota");
                }
                else
                {
                    MantenerCuotaSelected = false;
                    MantenerDuracionSelected = true;

                    TipoAmortizacionExpanded = true;
                    TipoAmortizacionEnabled = true;
                    Amortizar = GetLocalizedText("ReevisarYAmortizar");

                    TipoAmortizacionStr = GetLocalizedText("MantenerDuracion");
                }

                return true;
            }

            // The caller overwrites this with the returned false; together they leave the manual
            // type commands enabled.
            AvisoTipoAmortizacion = false;
            MantenerCuotaSelected = false;
            MantenerDuracionSelected = false;
            TipoAmortizacionStr = string.Empty;
            return false;
        }
        #endregion
        #region Paso 4
        public IMvxAsyncCommand MantenerCuotaCommand =>
            mantenerCuotaCommand ??= new MvxAsyncCommand(
                async () => await ExecuteMantenerCuotaCommand(),
                CanExecuteMantenerCuotaCommand);

        /// <summary>
        /// The explanatory dialog appears only while no type has been chosen yet, that is, on the
        /// first choice. The method then selects keep-installment (reduce term) and collapses the
        /// type section. It re-evaluates the final command itself because the flag setters do not.
        /// </summary>
        private async Task ExecuteMantenerCuotaCommand()
        {
            if (!MantenerCuotaSelected && !MantenerDuracionSelected)
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TipoDescripcion"), GetLocalizedText("TipoAmortizacion"), GetLocalizedText("Ok"));
            }
            MantenerCuotaSelected = true;
            MantenerDuracionSelected = false;          
            TipoAmortizacionExpanded = false;
            TipoAmortizacionEnabled = true;

            Amortizar = GetLocalizedText("ReevisarYAmortizar");
            TipoAmortizacionStr = GetLocalizedText("MantenerCuota");
            AmortizarPrestamoCommand.RaiseCanExecuteChanged();
        }

        private bool CanExecuteMantenerCuotaCommand()
        {
            return !AvisoTipoAmortizacion;
        }

        public IMvxAsyncCommand MantenerDuracionCommand =>
            mantenerDuracionCommand ??= new MvxAsyncCommand(
                async () => await ExecuteMantenerDuracionCommand(),
                CanExecuteMantenerDuracionCommand);

        /// <summary>
        /// Mirror of ExecuteMantenerCuotaCommand for keep-duration (reduce installment), with the
        /// same first-choice dialog.
        /// </summary>
        private async Task ExecuteMantenerDuracionCommand()
        {                
            if (!MantenerCuotaSelected && !MantenerDuracionSelected)
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TipoDescripcion"), GetLocalizedText("TipoAmortizacion"), GetLocalizedText("Ok"));
            }
            MantenerCuotaSelected = false;
            MantenerDuracionSelected = true;           
            TipoAmortizacionExpanded = false;
            TipoAmortizacionEnabled = true;

            Amortizar = GetLocalizedText("ReevisarYAmortizar");
            TipoAmortizacionStr = GetLocalizedText("MantenerDuracion");
            AmortizarPrestamoCommand.RaiseCanExecuteChanged();
        }

        private bool CanExecuteMantenerDuracionCommand()
        {
            return !AvisoTipoAmortizacion;
        }
        #endregion
        #region End
        public IMvxAsyncCommand AmortizarPrestamoCommand =>
            _amortizarPrestamoCommand ??= new MvxAsyncCommand(
                async () => await ExecuteAmortizarPrestamoCommand(),
                () => CanExecuteAmortizarPrestamoCommand());

        /// <summary>
        /// Runs the simulation and opens the detail screen on success. The balance is checked again
        /// here because CanExecuteAmortizarPrestamoCommand tests only the minimum of 50, not the
        /// account's SaldoCapital. IsBusy is set after that check, so the early return never leaves
        /// the screen busy. Any exception, including a null NuevaFechaCancelacion or FechaConcesion
        /// read through .Value, goes to HandleTalvotixError, and the finally block always clears
        /// IsBusy.
        /// </summary>
        private async Task ExecuteAmortizarPrestamoCommand()
        {
            try
            {
                if (ImporteStr.ToDouble() > CuentaSeleccionada.SaldoCapital.AmountValue)
                {
                    await _navigationService.ShowAlertDialogAsync("No hay suficiente saldo en la cuenta seleccionada para realizar la operacón", "¡Oh No!", GetLocalizedSharedText("Ok"));
                    return;
                }
                IsBusy = true;

                var manager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
                // The request type depends on MantenerCuotaSelected alone. True sends
                // MantenerCuotaReducirPlazo; otherwise MantenerPlazoReducirCuota is sent, and
                // CanExecute requires that the other flag is then set.
                var simularAmortizacionParcialPrestamoRequest = new SimularAmortizacionParcialPrestamoV2Request
                {
                    IbanOrigen = CuentaSeleccionada.Iban,
                    Importe = importeStr.ToDecimal(),
                    NombreCreador = App.Usuario.NombreCompleto,
                    Prestamo = prestamoSeleccionado.Numero,
                    TipoAmortizacion = MantenerCuotaSelected ? TipoAmortizacionParcial.MantenerCuotaReducirPlazo : TipoAmortizacionParcial.MantenerPlazoReducirCuota,
                };

                var result = await manager.SimularParcialV2(simularAmortizacionParcialPrestamoRequest);

                // For a simulation that is not rejected, step 4 is tracked first and the result is
                // mapped for the detail screen. A rejection shows an error alert and navigates to
                // the home summary instead.
                if (!result.Rejected)
                {
                    ResumenFlatTipoAmortizacion();
                    // TotalCargo adds the compensation fee to the amount, and SaldoAnterior adds
                    // the amount back to SaldoPosterior. With fee 2.50, amount 500 and
                    // SaldoPosterior 9500, TotalCargo is 502.50 and SaldoAnterior is 10000. Dates
                    // use a dd/MMM/yyyy pattern with periods removed, which strips any dot the
                    // culture puts on abbreviated month names. A null
                    // ComisionAmortizacionAnticipadaVariable is shown as 0.
                    var args = new AmortizacionPrestamoParcialDetalleViewModelArgs
                    {
                        DetallePrestamo = new AmortizacionPrestamoParcialDetalleItemViewModel
                        {
                            NombreCuenta = CuentaSeleccionada.Alias,
                            Cuenta = CuentaSeleccionada.Iban,
                            Prestamo = PrestamoSeleccionado.Numero,
                            PrestamoOfuscado = PrestamoSeleccionado.NumeroOfuscado,
                            NombrePrestamo = PrestamoSeleccionado.Nombre,
                            Comision = new AmountViewModel(Convert.ToDouble(result.ComisionCompensacionPorAmortizacion), "€"),
                            Cuota = new AmountViewModel(Convert.ToDouble(result.NuevaCuota), "€"),
                            FechaCancelacion = result.NuevaFechaCancelacion.Value.ToString("dd/MMM/yyyy").Replace(".", ""),
                            FechaFormalizacion = PrestamoSeleccionado.FechaConcesion.Value.ToString("dd/MMM/yyyy").Replace(".", ""),
                            ImporteAmortizado = new AmountViewModel(importeStr.ToDouble(), "€"),
                            SaldoPosterior = new AmountViewModel(Convert.ToDouble(result.SaldoPosterior), "€"),
                            IdOperacion = result.IdOperacion,
                            TotalCargo = new AmountViewModel(Convert.ToDouble(result.ComisionCompensacionPorAmortizacion) + importeStr.ToDouble(), "€"),
                            SaldoAnterior = new AmountViewModel(Convert.ToDouble(result.SaldoPosterior) + importeStr.ToDouble(), "€"),
                            TipoAmortizacion = MantenerCuotaSelected ? TipoAmortizacion.MantenerCuotaReducirPlazo : TipoAmortizacion.MantenerPlazoReducirCuota,
                            TipoAmortizacionStr = MantenerCuotaSelected ? GetLocalizedText("MantenerCuota") : GetLocalizedText("MantenerDuracion"),
                            CuadroAmortizacion = result.Vencimientos.ToList(),
                            MostrarAviso = result.Aviso,
                            BaseCalculo = new AmountViewModel(Convert.ToDouble(result.BaseCalculo), "€"),
                            ComisionCancelacionAnticipada = new AmountViewModel(Convert.ToDouble(result.ComisionCancelacionAnticipada), "%"),
                            ImporteResultante = new AmountViewModel(Convert.ToDouble(result.ImporteResultante), "€"),
                            PerdidaFinanciera = new AmountViewModel(Convert.ToDouble(result.PerdidaFinanciera), "€"),
                            IRS = result.IrsProximaVersion,
                            Diferencial = new AmountViewModel(Convert.ToDouble(result.Diferencial), "%"),
                            ValorMercado = new AmountViewModel(Convert.ToDouble(result.ValorMercadoPrestamo), "€"),
                            FechaPrestamoPeriodoVariable = result.FechaPrestamoPeriodoVariable,
                            ComisionAmortizacionAnticipadaVariable = new AmountViewModel(Convert.ToDouble(result.ComisionAmortizacionAnticipadaVariable.GetValueOrDefault()), "%"),
                        }
                    };
                    // Hands the current analytics Flat object to the detail screen; this is null
                    // when there are no input parameters.
                    args.Flat = InputParameter?.Flat;
                    await _navigationService.Navigate<AmortizacionPrestamoParcialDetalleViewModel, AmortizacionPrestamoParcialDetalleViewModelArgs>(args);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorDescripcion"), GetLocalizedText("ErrorTitle"), "Ok");
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally { IsBusy = false; }
        }

 
        /// <summary>
        /// Enabled once every step is filled: a loan, an account, an amount of at least 50 and one
        /// of the two type flags.
        /// </summary>
        private bool CanExecuteAmortizarPrestamoCommand()
        {
            return PrestamoSeleccionado != null
                && CuentaSeleccionada != null
                && !string.IsNullOrEmpty(ImporteStr)
                && ImporteStr.ToDouble() >= 50
                && (MantenerCuotaSelected || MantenerDuracionSelected);
        }
        #endregion

        #endregion
        #region Logica

        /// <summary>
        /// Derives SaldoFinal from the account's Disponible, not from SaldoCapital. It subtracts
        /// the amount when the amount parses to a positive number and otherwise shows Disponible
        /// unchanged. It is null when no account is selected. With Disponible 1000 and ImporteStr
        /// "250,5", SaldoFinal is 749.5 in Disponible's currency.
        /// </summary>
        private void CalculateBalanceAfterTransaction()
        {
            if (!string.IsNullOrEmpty(ImporteStr) && CuentaSeleccionada != null)
            {
                var importeEntered = GetDoubleFromString(ImporteStr);
                if (importeEntered > 0)
                {
                    SaldoFinal = new AmountViewModel
                    {
                        Amount = CuentaSeleccionada.Disponible.Amount - importeEntered,
                        Currency = CuentaSeleccionada.Disponible.Currency,
                    };
                }
                else
                {
                    SaldoFinal = new AmountViewModel
                    {
                        Amount = CuentaSeleccionada.Disponible.Amount,
                        Currency = CuentaSeleccionada.Disponible.Currency,
                    };
                }
            }
            else if (CuentaSeleccionada != null)
            {
                SaldoFinal = new AmountViewModel
                {
                    Amount = CuentaSeleccionada.Disponible.Amount,
                    Currency = CuentaSeleccionada.Disponible.Currency,
                };
            }
            else
            {
                SaldoFinal = null;
            }
        }

        /// <summary>
        /// Parses with es-ES rules and allows only a decimal point, which there is the comma.
        /// "12,5" gives 12.5, while "1.000", a leading minus sign or any unparseable text fails and
        /// gives 0. The TryParse result is ignored; its out value is 0 on failure.
        /// </summary>
        private double GetDoubleFromString(string input)
        {
            double.TryParse(input.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out double strToDouble);
            return strToDouble;
        }

        #endregion
        #region Binding

        /// <summary>
        /// Accordion behaviour: opening a section sets the other three to false. Setting a section
        /// to false never cascades, so the mutual assignments do not recurse.
        /// </summary>
        public bool PrestamoExpanded
        {
            get { return prestamoExpanded; }
            set
            {
                SetProperty(ref prestamoExpanded, value);
                if (value)
                {
                    CuentaExpanded = ImporteExpanded = TipoAmortizacionExpanded = false;
                }
            }
        }

        public bool CuentaExpanded
        {
            get { return cuentaExpanded; }
            set
            {
                SetProperty(ref cuentaExpanded, value);
                if (value)
                {
                    ImporteExpanded = TipoAmortizacionExpanded = false;
                    PrestamoExpanded = false;
                }
            }
        }

        public bool ImporteExpanded
        {
            get { return importeExpanded; }
            set
            {
                SetProperty(ref importeExpanded, value);
                if (value)
                {
                    
                    CuentaExpanded = TipoAmortizacionExpanded = false;
                    PrestamoExpanded = false;
                }
            }
        }

        public bool TipoAmortizacionExpanded
        {
            get { return tipoAmortizacionExpanded; }
            set
            {
                SetProperty(ref tipoAmortizacionExpanded, value);
                if (value)
                {
                   
                    CuentaExpanded = ImporteExpanded = false;
                    PrestamoExpanded = false;
                }
            }
        }
        private bool prestamoExpanded;
        private bool cuentaExpanded;
        private bool importeExpanded;
        private bool tipoAmortizacionExpanded;

        #endregion
        #region Flat

        /// <summary>
        /// The step 1 record marks the process as started and carries only the transaction id and
        /// origin, since no loan is chosen yet. Initialize runs it before the empty-list check.
        /// </summary>
        private void ResumenFlatSeleccionPrestamo()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "amortizacion parcial", "1 seleccion prestamo", "", "", "")
                .WithProductType("prestamos")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("amortizacion parcial")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// The step 2 to 4 records add the product name and code that the PrestamoSeleccionado
        /// setter wrote into Flat, with status in progress, and each event number matches its step.
        /// </summary>
        private void ResumenFlatSeleccionCuenta()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "amortizacion parcial", "2 seleccion cuenta", "", "", "")
                .WithProductType("prestamos")
                .WithProductArea("particulares")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("amortizacion parcial")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// Also sends the amount text that the ImporteStr setter copied into Flat.ProcessQuantity.
        /// </summary>
        private void ResumenFlatSeleccionImporte()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "amortizacion parcial", "3 seleccion importe", "", "", "")
                .WithProductType("prestamos")
                .WithProductArea("particulares")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("amortizacion parcial")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Called only after a simulation that was not rejected, just before navigating to the
        /// detail screen.
        /// </summary>
        private void ResumenFlatTipoAmortizacion()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "amortizacion parcial", "4 seleccion tipo amortizacion", "", "", "")
                .WithProductType("prestamos")
                .WithProductArea("particulares")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("amortizacion parcial")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #endregion

    }
}
