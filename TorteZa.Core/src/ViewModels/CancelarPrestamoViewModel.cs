/*
 * A three-step wizard view model for paying off a loan in full. The user picks a loan, then a
 * charge account, then confirms the amount; a total-amortization simulation is then requested and
 * its figures are passed to a detail screen. Initialize loads either the single loan given in
 * InputParameter or every loan with an outstanding balance, plus the eligible accounts, and skips
 * the first step when there is only one loan. The selection commands clear earlier choices and
 * refresh the CanExecute state of the next-step commands, so a loan must be chosen before an
 * account, and an account before the final command can run. Three Expanded flags behave as an
 * accordion, and each step sends a tracking state built from InputParameter.Flat.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter carries an optional preselected loan (NumPrestamo, Alias) and the Flat
    /// tracking object. The setters of this class write into Flat, and the tracking methods read
    /// from it.
    /// </summary>
    public class CancelarPrestamoViewModel : BaseReturnableWizardViewModel<CancelarPrestamoViewModelArgs>
    {
        /// <summary>
        /// Set to true when the wizard opens with a loan already chosen, so the loan dropdown can
        /// be locked to that single entry.
        /// </summary>
        private bool _DesplegablePrestamosDisable;

        /// <summary>
        /// Step 1 state. The list holds the mapped loans, and the selected item drives the account
        /// and amount steps.
        /// </summary>
        private List<AmortizacionPrestamoParcialItemViewModel> prestamos;
        private AmortizacionPrestamoParcialItemViewModel prestamoSeleccionado;
        private IMvxAsyncCommand<AmortizacionPrestamoParcialItemViewModel> _seleccionarPrestamoCommand;
        private IMvxAsyncCommand _siguientePrestamoCommand;

        /// <summary>
        /// Step 2 state. The accounts already exclude those rejected by the IBAN filter and by
        /// CuentasHelper.EsCuentaMetas.
        /// </summary>
        private List<CuentaItemViewModel> cuentas;
        private CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCargoCommand;

        private bool cuentaCargoEnabled;
        private string importeStr;
        private bool importeEnabled;
        private IMvxAsyncCommand _cancelarPrestamoCommand;

        /// <summary>
        /// Accordion flags. The setters keep at most one of them true at a time.
        /// </summary>
        private bool prestamoExpanded, cuentaExpanded, importeExpanded;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public CancelarPrestamoViewModel()
        { }

        /// <summary>
        /// Loads the data, warns the user, and auto-advances when only one loan exists. Any
        /// exception from loading or navigation goes to HandleTalvotixError, and IsBusy is cleared
        /// in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // A non-empty NumPrestamo means the caller already chose a loan. Only that loan is
                // queried, and the flow opens directly on the account step.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.NumPrestamo)) // viene de detalle de producto
                {
                    await LoadDataPrestamo();
                    // Inside this branch NumPrestamo is known to be non-empty, so this always sets
                    // the flag to true.
                    DesplegablePrestamosDisable = !string.IsNullOrEmpty(InputParameter.NumPrestamo);
                }
                else
                {
                    await LoadData();
                }

                // A null or empty Prestamos list leads to a "no loans" alert and navigation home.
                // Execution still continues to the single-loan check below, which does nothing for
                // a null or empty list.
                if (Prestamos == null || !Prestamos.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("SinPrestamos"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("AntesDeCancelarDescripcion"), GetLocalizedText("AntesDeCancelar"), GetLocalizedSharedText("Ok"));
                }

                // With exactly one loan, that loan is selected and the wizard moves on to step 2.
                // For example, when one loan is loaded, SeleccionarPrestamoCommand marks it, then
                // SiguientePrestamoCommand expands the account section and sends step-1 tracking.
                if (Prestamos?.Count == 1)
                {
                    await SeleccionarPrestamoCommand.ExecuteAsync(Prestamos.First());
                    await SiguientePrestamoCommand.ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a one-item loan list from the situation query for InputParameter.NumPrestamo,
        /// marks that item as selected, and loads the eligible accounts.
        /// </summary>
        private async Task LoadDataPrestamo()
        {

            var resultPrestamo = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>().ConsultaSituacionPrestamo(new ConsultaSituacionPrestamoRequest() { Prestamo = InputParameter.NumPrestamo });

            prestamos = new List<AmortizacionPrestamoParcialItemViewModel>();

            // NumeroOfuscado keeps only the first four characters, so "12345678" becomes
            // "***1234". A number shorter than four characters makes Substring throw, and
            // Initialize's catch handles that exception.
            var prestamo = new AmortizacionPrestamoParcialItemViewModel
            {
                Nombre = InputParameter.Alias,
                Numero = InputParameter.NumPrestamo,
                NumeroOfuscado = "***" + InputParameter.NumPrestamo.Substring(0, 4),
                Pendiente = new AmountViewModel(Convert.ToDouble(resultPrestamo.Saldo), "€"),
                Total = new AmountViewModel(Convert.ToDouble(resultPrestamo.Limite0), "€"),  //Para préstamos la prestación es 0
                FechaConcesion = resultPrestamo.FechaConcesion,
                IsSelected = true,
                PendienteStr = GetLocalizedText("PendienteStr"),
                TotalStr = GetLocalizedText("TotalStr")
            };

            prestamos.Add(prestamo);
            Prestamos = prestamos;
            // Going through the property setter refreshes the command states and copies the loan
            // name and number into Flat for tracking.
            PrestamoSeleccionado = prestamo;

            var cuentasManager = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            // Keeps only accounts that are both operable and consultable and whose two IBAN
            // characters at index 14 are in the listed codes. Substring throws if an IBAN has
            // fewer than 16 characters.
            Cuentas = MappingCuentas(cuentasManager.Where(c => c.EsOperable && c.EsConsultable).Where(c => (new[] { "01", "03", "06", "93", "94" }).Contains(c.Iban.Substring(14, 2))).ToList());

            // Step 1 is skipped in this path: the account section opens and is enabled right away.
            CuentaExpanded = true;
            CuentaCargoEnabled = true;
        }
        
        /// <summary>
        /// Loads the loans from the global position and the user's accounts at the same time. Each
        /// loan with a pending balance is then queried one by one, and the accounts are filtered
        /// the same way as in LoadDataPrestamo.
        /// </summary>
        private async Task LoadData()
        {
            var manangerCuentas = Mvx.IoCProvider.Resolve<ICuentasManager>();

            var posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
            var _prestamosPosicionGlobalTask = posicionGlobalManager.ObtenerProductosPorTipo("Financiacion_PRESTAMOS");
            var cuentasTask = manangerCuentas.GetMisCuentas();

            // Both requests run concurrently. The awaits that follow only unwrap results that are
            // already complete.
            await Task.WhenAll(_prestamosPosicionGlobalTask, cuentasTask);

            var cuentasList = await cuentasTask;
            var prestamosPosicionGlobal = await _prestamosPosicionGlobalTask;
            var listResult = new List<AmortizacionPrestamoParcialItemViewModel>();

            var manangerPrestamos = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
            var resultPrestamo = new ConsultaSituacionPrestamoResponse();

            // Only loans with a positive Saldo and a positive Limite are offered for cancellation.
            var listPrestamosConPendiente = prestamosPosicionGlobal.Financiacion.Prestamos.Where(p => p.Saldo > 0 && p.Limite > 0).ToList();
            if (listPrestamosConPendiente?.Any() == true)
            {
                foreach (var prestamo in listPrestamosConPendiente)
                {
                    // Each loan is queried on its own. A loan whose query or mapping throws is
                    // left out, and the remaining loans are still added.
                    try
                    {
                        resultPrestamo = new ConsultaSituacionPrestamoResponse();
                        resultPrestamo = await manangerPrestamos.ConsultaSituacionPrestamo(new ConsultaSituacionPrestamoRequest() { Prestamo = prestamo.Numero });
                        var item = MappingPrestamo(resultPrestamo, prestamo);
                        listResult.Add(item);
                    }
                    catch (Exception)
                    {
                        // dejo continuar el foreach
                    }
                }

                // Prestamos is only assigned when at least one loan has a pending balance.
                // Otherwise it keeps its previous value, which is null on first load, and
                // Initialize treats that as "no loans".
                Prestamos = listResult;
            }
            var resultCuentas = await manangerCuentas.GetMisCuentas();
            Cuentas = MappingCuentas(cuentasList.Where(c => c.EsOperable && c.EsConsultable).Where(c => (new[] { "01", "03", "06", "93", "94" }).Contains(c.Iban.Substring(14, 2))).ToList());
            // The flow starts on the loan step. Its setter collapses the account and amount
            // sections.
            PrestamoExpanded = true;
        }

        /// <summary>
        /// Maps the filtered account models to selectable items, all starting unselected. Accounts
        /// for which CuentasHelper.EsCuentaMetas returns true are skipped; each check receives the
        /// whole filtered list.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentas = new List<CuentaItemViewModel>();

            foreach (var cuenta in cuentaManagerModels)
            {
                if (!CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels))
                {
                    var cuentaViewModel = new CuentaItemViewModel
                    {
                        Alias = cuenta.Alias,
                        CodigoMoneda = cuenta.CodigoMoneda,
                        Iban = cuenta.Iban,
                        IbanFormateado = cuenta.IbanFormateado,
                        IdBanco = cuenta.IdBanco,
                        IdInternoCuenta = cuenta.IdInternoCuenta,
                        IsSelected = false,
                        SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                        Disponible = cuenta.Disponible,
                        DisponibleStr = GetLocalizedText("Disponible"),
                        SimboloMoneda = cuenta.SimboloMoneda
                    };
                    cuentas.Add(cuentaViewModel);
                }
            }
            return cuentas;
        }

        /// <summary>
        /// Combines two sources. The name and number come from the global-position entry, while the
        /// pending amount, total and grant date come from the situation query.
        /// </summary>
        private AmortizacionPrestamoParcialItemViewModel MappingPrestamo(ConsultaSituacionPrestamoResponse detallePrestamo, PosicionGlobalCuentaPerfiladaDto prestamo)
        {
            return new AmortizacionPrestamoParcialItemViewModel
            {
                Nombre = prestamo.Alias,
                Numero = prestamo.Numero,
                NumeroOfuscado = "***" + prestamo.Numero.Substring(0, 4),
                Pendiente = new AmountViewModel(Convert.ToDouble(detallePrestamo.Saldo), "€"),
                Total = new AmountViewModel(Convert.ToDouble(detallePrestamo.Limite0), "€"),  //Para préstamos la prestación es 0
                FechaConcesion = detallePrestamo.FechaConcesion,
                IsSelected = false,
                PendienteStr = GetLocalizedText("PendienteStr"),
                TotalStr = GetLocalizedText("TotalStr")
            };
        }

        public bool DesplegablePrestamosDisable
        {
            get { return _DesplegablePrestamosDisable; }
            set
            {
                SetProperty(ref _DesplegablePrestamosDisable, value);
            }
        }
        
        #region Paso 1 - Selección de préstamo
        public List<AmortizacionPrestamoParcialItemViewModel> Prestamos
        {
            get { return prestamos; }
            set
            {
                SetProperty(ref prestamos, value);
            }
        }
        /// <summary>
        /// Besides storing the value, the setter refreshes the Siguiente and Cancelar commands. It
        /// also mirrors the loan into Flat, which the tracking methods read. Assigning null leaves
        /// Flat unchanged.
        /// </summary>
        public AmortizacionPrestamoParcialItemViewModel PrestamoSeleccionado
        {
            get { return prestamoSeleccionado; }
            set
            {
                SetProperty(ref prestamoSeleccionado, value);
                // The command getters create their command on first access, so raising
                // CanExecuteChanged here works even before the view has bound to them.
                SiguientePrestamoCommand.RaiseCanExecuteChanged();
                CancelarPrestamoCommand.RaiseCanExecuteChanged();

                if (value is not null)
                {
                    InputParameter.Flat.ProductName = value.Nombre;
                    InputParameter.Flat.ProductCode = value.Numero;     
                }
            }
        }
        /// <summary>
        /// Created lazily and reused. CanExecute only requires a non-empty Prestamos list; the
        /// argument passed in is ignored.
        /// </summary>
        public IMvxAsyncCommand<AmortizacionPrestamoParcialItemViewModel> SeleccionarPrestamoCommand
        {
            get
            {
                return _seleccionarPrestamoCommand ?? (_seleccionarPrestamoCommand =
                    new MvxAsyncCommand<AmortizacionPrestamoParcialItemViewModel>(
                       async prestamo => await ExecuteSeleccionarPrestamoCommand(prestamo),
                       prestamo => CanExecuteSeleccionarPrestamoCommand()));
            }
        }
        /// <summary>
        /// Deselects every loan, then marks the chosen one. The account, amount text and amount
        /// step are reset, so picking a different loan forces the user through steps 2 and 3 again.
        /// </summary>
        private async Task ExecuteSeleccionarPrestamoCommand(AmortizacionPrestamoParcialItemViewModel prestamo)
        {
            try
            {
                foreach (var prest in Prestamos)
                {
                    prest.IsSelected = false;
                }

                prestamo.IsSelected = true;
                PrestamoSeleccionado = prestamo;
                CuentaSeleccionada = null;
                ImporteStr = string.Empty;
                ImporteEnabled = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// The command stays disabled while the list is null or empty.
        /// </summary>
        private bool CanExecuteSeleccionarPrestamoCommand()
        {
            return Prestamos != null && Prestamos.Any();
        }

        public IMvxAsyncCommand SiguientePrestamoCommand
        {
            get
            {
                return _siguientePrestamoCommand ?? (_siguientePrestamoCommand =
                    new MvxAsyncCommand(
                       async () => await ExecuteSiguientePrestamoCommand(),
                       () => CanExecuteSiguientePrestamoCommand()));
            }
        }
        /// <summary>
        /// Opens step 2: expands the account section, which collapses the others, enables it, and
        /// sends the step-1 tracking state.
        /// </summary>
        private async Task ExecuteSiguientePrestamoCommand()
        {
            try
            {
                CuentaExpanded = true;
                CuentaCargoEnabled = true;
                ResumenFlatSeleccionPrestamo();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// The user can only move past step 1 once a loan is selected.
        /// </summary>
        private bool CanExecuteSiguientePrestamoCommand()
        {
            return PrestamoSeleccionado is not null;
        }
        #endregion


        #region Paso 2 - Selección de cuenta
        /// <summary>
        /// Filled by LoadData or LoadDataPrestamo. The setter only raises change notification.
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }

            set { SetProperty(ref cuentas, value); }
        }
        /// <summary>
        /// Only SiguienteCuentaCargoCommand is refreshed here. CancelarPrestamoCommand is refreshed
        /// by the loan setter, the insufficient-balance branch and the step-2 advance.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set { SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand =
                    new MvxAsyncCommand<CuentaItemViewModel>(
                        async cuenta =>  await ExecuteSeleccionarCuentaCommand(cuenta),
                        cuenta => CanExecuteSeleccionarCuentaCommand()));
            }
        }
        /// <summary>
        /// Clears every account's mark, then rejects accounts whose capital balance is below the
        /// selected loan's pending amount. An accepted account is marked and stored as
        /// CuentaSeleccionada.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                if (Cuentas != null && Cuentas.Any())
                {
                    foreach (var cta in Cuentas)
                    {
                        cta.IsSelected = false;
                    }
                }

                // A lifted comparison with a null operand is false, so the check only rejects when
                // both amounts exist. For example, a SaldoCapital of 500 against a Pendiente of
                // 800 is rejected.
                if ((cuenta?.SaldoCapital?.AmountValue < PrestamoSeleccionado?.Pendiente?.AmountValue))
                {
                    CuentaSeleccionada = null;
                    CancelarPrestamoCommand.RaiseCanExecuteChanged();
                    // ProcessQuantity is recorded before ResumenFlatError so the error tracking
                    // state carries the current amount text.
                    InputParameter.Flat.ProcessQuantity = ImporteStr;
                    ResumenFlatError();
                    // The alert text is filled with the rejected account's alias. The return
                    // leaves the selection empty and the Siguiente button disabled.
                    await _navigationService.ShowAlertDialogAsync(String.Format(GetLocalizedText("SaldoInsuficienteDescripcion"), cuenta?.Alias), GetLocalizedText("SaldoInsuficiente"), GetLocalizedText("Ok"));
                    return;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// The command stays disabled until the account list is non-empty.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        public IMvxAsyncCommand SiguienteCuentaCargoCommand
        {
            get
            {
                return _siguienteCuentaCargoCommand ?? (_siguienteCuentaCargoCommand =
                    new MvxAsyncCommand(
                       async () => await ExecuteSiguienteCuentaCargoCommand(),
                       () => CanExecuteSiguienteCuentaCargoCommand()));
            }
        }
        /// <summary>
        /// Opens step 3. ImporteStr is produced by the localized "Importe" format with the loan's
        /// pending amount, and the amount section is expanded and enabled.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                ImporteStr = string.Format(GetLocalizedText("Importe"), PrestamoSeleccionado.Pendiente);
                ImporteExpanded = true;
                ImporteEnabled = true;
                // This refresh lets the final button become enabled now that both the loan and the
                // account are set.
                CancelarPrestamoCommand.RaiseCanExecuteChanged();
                ResumenFlatSeleccionCuenta();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada is not null;
        }
        /// <summary>
        /// The view binds to this flag to enable the account section. Both the step-1 advance and
        /// LoadDataPrestamo set it to true.
        /// </summary>
        public bool CuentaCargoEnabled
        {
            get { return cuentaCargoEnabled; }
            set { SetProperty(ref cuentaCargoEnabled, value); }
        }
        #endregion

        #region Paso 3 - Selección de importe
        public string ImporteStr
        {
            get { return importeStr; }
            set { SetProperty(ref importeStr, value); }
        }
        public bool ImporteEnabled
        {
            get { return importeEnabled; }
            set { SetProperty(ref importeEnabled, value); }
        }
        /// <summary>
        /// CanExecute is refreshed from the loan setter, the account-balance check and the step-2
        /// advance.
        /// </summary>
        public IMvxAsyncCommand CancelarPrestamoCommand
        {
            get
            {
                return _cancelarPrestamoCommand ?? (_cancelarPrestamoCommand =
                    new MvxAsyncCommand(
                       async () => await ExecuteCancelarPrestamoCommand(),
                       () => CanExecuteCancelarPrestamoCommand()));
            }
        }
        /// <summary>
        /// The inner try sends failures to HandleTalvotixError, and the outer finally clears IsBusy
        /// whether the simulation succeeds, is rejected or throws.
        /// </summary>
        private async Task ExecuteCancelarPrestamoCommand()
        {
            try
            {
                try
                {

                    IsBusy = true;
                    var manager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
                    // The simulation needs the charge account IBAN, the logged-in user's full name
                    // and the loan number. It reads the backing field prestamoSeleccionado, which
                    // holds the same value as PrestamoSeleccionado.
                    var requestCall = new SimularAmortizacionTotalV2Request()
                    {
                        IBAN_Origen = CuentaSeleccionada.Iban,
                        NombreCreador = App.Usuario.NombreCompleto,
                        Prestamo = prestamoSeleccionado.Numero
                    };

                    var prestamos = await manager.SimularTotalV2(requestCall);

                    // A rejected simulation shows a generic error and returns home. Otherwise its
                    // figures are packed into the detail screen arguments.
                    if (!prestamos.Rejected)
                    {
                        InputParameter.Flat.ProcessQuantity = ImporteStr;
                        // Dates use the "dd/MMM/yyyy" pattern with every '.' removed, so an
                        // abbreviated month written with a trailing dot loses it. Money values are
                        // wrapped with "€" and rates with "%". A null
                        // ComisionCancelacionAnticipadaVariable becomes 0, while a null
                        // FechaConcesion makes .Value throw, which is caught below.
                        var uploadArgs = new CancelarPrestamoDetalleViewModelArgs()
                        {
                            DetalleCancelacion = new CancelarPrestamoItemViewModel()
                            {
                                NombreCuenta = CuentaSeleccionada.Alias,
                                Cuenta = CuentaSeleccionada.Iban,
                                Prestamo = PrestamoSeleccionado.Numero,
                                PrestamoOfuscado = PrestamoSeleccionado.NumeroOfuscado,
                                NombrePrestamo = PrestamoSeleccionado.Nombre,
                                FechaCancelacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", ""),
                                FechaFormalizacion = PrestamoSeleccionado.FechaConcesion.Value.ToString("dd/MMM/yyyy").Replace(".", ""),

                                ComisionCancelacion = new AmountViewModel(Convert.ToDouble(prestamos.ComisionCancelacion), "€"),
                                ComisionRiesgoTipoInteres = new AmountViewModel(Convert.ToDouble(prestamos.ComisionRiesgoTipoInteres), "€"),
                                InteresesCorridos = new AmountViewModel(Convert.ToDouble(prestamos.InteresesCorridos), "€"),
                                Importe = PrestamoSeleccionado.Pendiente,
                                IdOperacion = prestamos.IdOperacion,
                                MostrarAviso = prestamos.Aviso,
                                BaseCalculo = new AmountViewModel(Convert.ToDouble(prestamos.BaseCalculo), "€"),
                                ComisionCancelacionAnticipada = new AmountViewModel(Convert.ToDouble(prestamos.ComisionCancelacionAnticipada), "%"),
                                ImporteResultante = new AmountViewModel(Convert.ToDouble(prestamos.ImporteResultante), "€"),
                                PerdidaFinanciera = new AmountViewModel(Convert.ToDouble(prestamos.PerdidaFinanciera), "€"),
                                IRS = prestamos.IrsProximaVersion,
                                Diferencial = new AmountViewModel(Convert.ToDouble(prestamos.Diferencial), "%"),
                                ValorMercado = new AmountViewModel(Convert.ToDouble(prestamos.ValorMercadoPrestamo), "€"),
                                FechaPrestamoPeriodoVariable = prestamos.FechaPrestamosPeriodoVariable,
                                ComisionCancelacionAnticipadaVariable = new AmountViewModel(Convert.ToDouble(prestamos.ComisionCancelacionAnticipadaVariable.GetValueOrDefault()), "%")

                            },
                            Flat = InputParameter.Flat

                        };

                        // Step-3 tracking is sent before navigating, while Flat still holds the
                        // ProcessQuantity set above.
                        ResumenFlatSeleccionImporte();
                        await _navigationService.Navigate<CancelarPrestamoDetalleViewModel, CancelarPrestamoDetalleViewModelArgs>(uploadArgs);
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorDescripcion"), GetLocalizedText("ErrorTitle"), "Ok");
                        await _navigationService.Navigate<HomeResumenViewModel>();
                    }
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// All three conditions must hold: a loan, an account, and an account capital strictly
        /// greater than the pending amount. For example, 800.01 against 800 passes, but 800 against
        /// 800 does not.
        /// </summary>
        private bool CanExecuteCancelarPrestamoCommand()
        {
            return PrestamoSeleccionado is not null && CuentaSeleccionada is not null &&
                CuentaSeleccionada?.SaldoCapital?.AmountValue > PrestamoSeleccionado?.Pendiente?.AmountValue;
        }
        #endregion

        #region Componente Desplegable
        /// <summary>
        /// Setting any Expanded flag to true clears the other two. Those cascading assignments pass
        /// false, which does not cascade again, so the setters do not recurse endlessly.
        /// </summary>
        public bool PrestamoExpanded
        {
            get { return prestamoExpanded; }
            set
            {
                SetProperty(ref prestamoExpanded, value);
                if (value)
                {
                    CuentaExpanded = ImporteExpanded = false;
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
                    PrestamoExpanded = ImporteExpanded = false;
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
                    PrestamoExpanded = CuentaExpanded = false;
                }
            }
        }
        #endregion

        #region Apertura Flat ResumenFlat
        /// <summary>
        /// Step-1 tracking with status "iniciado", sent when leaving loan selection. The product
        /// name and code are not included.
        /// </summary>
        private void ResumenFlatSeleccionPrestamo()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("financiacion", "cancelacion", "1 seleccion prestamo", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelacion prestamo")
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(1, InputParameter?.Flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Step-2 tracking adds the product name and code that the PrestamoSeleccionado setter
        /// copied into Flat.
        /// </summary>
        private void ResumenFlatSeleccionCuenta()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("financiacion", "cancelacion", "2 seleccion cuenta", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelacion prestamo")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Step-3 tracking also carries ProcessQuantity. It uses different subsection labels from
        /// steps 1 and 2.
        /// </summary>
        private void ResumenFlatSeleccionImporte()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("financiacion", "amortizacion parcial", "3 importe", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelacion prestamo")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(3, InputParameter?.Flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Error tracking with no step number or status. It is public and is called when an
        /// account's balance does not cover the loan.
        /// </summary>
        public void ResumenFlatError()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("financiacion", "cancelacion", "error", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelar prestamo")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
        }
        #endregion
    }
}
