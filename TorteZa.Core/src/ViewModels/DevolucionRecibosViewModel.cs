/*
 * Drives the first step of returning a paid receipt: the user picks a current account, the view
 * model loads that account's paid receipts, the user picks one, and the return command routes to
 * the detail step or to an error screen depending on whether the receipt is refundable. Initialize
 * loads the accounts and closes the screen with an alert when none qualify. With exactly one
 * account, or one matching the IBAN passed in, selection and receipt loading happen automatically.
 * The accounts and receipts panels expand one at a time, and the selected account and receipt gate
 * whether the return command can run.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Optional IBAN used by LoadCuentas to preselect an account when more than one is available.
    /// </summary>
    public class DevolucionRecibosViewModelArgs : BaseViewModelArgs
    {
        public string IbanCuentaSeleccionada { get; set; }
    }

    public class DevolucionRecibosViewModel : BaseReturnableWizardViewModel<DevolucionRecibosViewModelArgs>
    {
        #region Reps
        /// <summary>
        /// Injected through the constructor and used only to fetch the paid-receipts list for the
        /// selected account.
        /// </summary>
        protected readonly IRecibosManager _recibosManager;
        #endregion

        #region Private members
        private List<CuentaItemViewModel> cuentas;
        private CuentaItemViewModel cuentaSeleccionada;

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCommand;

        private bool _CuentasExpanded;
        private IList<DevolucionRecibosItemViewModel> _Recibos;
        private DevolucionRecibosItemViewModel _ReciboSeleccionado;
        private bool _RecibosExpanded;
        private bool _recibosEnabled;
        private IMvxAsyncCommand<DevolucionRecibosItemViewModel> _seleccionarReciboCommand;
        private IMvxAsyncCommand _devolverReciboCommand;
        #endregion

        #region Ctor & Overrides
        public DevolucionRecibosViewModel(IRecibosManager recibosManager) {
            _recibosManager = recibosManager;
        }

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            // MANDATORY!!!!
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Opens the accounts panel first, which through its setter also collapses the
                // receipts panel, and keeps receipts disabled until an account is confirmed.
                CuentasExpanded = true;
                RecibosEnabled = false;

                // Obtenemos mis cuentas
                await LoadCuentas();

                // Checked after LoadCuentas, so an empty filter result and an empty service answer
                // both end in the alert and close; Cuentas stays null when the service returns
                // nothing.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para esta operación", "", "Ok");
                    await _navigationService.Close(this);
                }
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

        #region Private methods

        /// <summary>
        /// Resolves the accounts manager from the IoC container rather than the constructor, keeps
        /// only accounts whose IBAN characters at index 14 and 15 match one of the listed codes,
        /// then maps them through MappingSoloCuentasCorrientes into Cuentas.
        /// </summary>
        private async Task LoadCuentas()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentasRes = await _cuentasManager.GetMisCuentas();

            if (cuentasRes != null && cuentasRes.Any())
            {
                // For an IBAN shorter than 16 characters Substring throws
                // ArgumentOutOfRangeException, which reaches the catch in Initialize.
                cuentasRes = cuentasRes.Where(c => new string[] { "01", "03", "06", "93", "94" }.Contains(c.Iban.Substring(14, 2)));
                // Filtramos solo cuentas corrientes
                Cuentas = _cuentasManager.MappingSoloCuentasCorrientes(cuentasRes?.ToList());
            }

            // A single account takes precedence over any IBAN argument: it is selected and its
            // receipts are loaded immediately. Otherwise the IBAN passed in, if any, picks the
            // account, and when nothing matches the user chooses.
            if (Cuentas?.Count == 1)
            {
                await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                await SiguienteCuentaCommand.ExecuteAsync();
            }
            else if (!String.IsNullOrEmpty(InputParameter?.IbanCuentaSeleccionada))
            {
                var cuenta = Cuentas?.Where(c => c.Iban == InputParameter.IbanCuentaSeleccionada)?.FirstOrDefault();
                if (cuenta != null)
                {
                    await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                    await SiguienteCuentaCommand.ExecuteAsync();
                }
            }
        }

        /// <summary>
        /// When the service returns receipts, Recibos is replaced with the mapped list and
        /// NoDataStr is cleared; a null response or an empty list sets Recibos to null and shows
        /// the localized NoRecibos text instead.
        /// </summary>
        private async Task LoadRecibosCuenta(string numeroCuenta)
        {
            // request
            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.ListadoRecibosPagadosRequest()
            {
                Cuenta = numeroCuenta
            };

            var recibosResponse = await _recibosManager.ListadoRecibosPagados(request);

            if (recibosResponse != null && recibosResponse.RecibosPagados.Any())
            {
                Recibos = MappingRecibos(recibosResponse.RecibosPagados);
                NoDataStr = string.Empty;
            }
            else
            {
                Recibos = null;
                NoDataStr = GetLocalizedText("NoRecibos");
            }
        }

        /// <summary>
        /// Builds one row per service receipt, in the service's order; a null or empty input yields
        /// an empty list, never null.
        /// </summary>
        private List<DevolucionRecibosItemViewModel> MappingRecibos(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.DomiciliacionesRecibosPagadosData> recibos)
        {
            var lista = new List<DevolucionRecibosItemViewModel>();
            if (recibos != null && recibos.Any()) 
            {
                foreach (var recibo in recibos)
                {
                    // The service's ReferenciaRecibo becomes the row's NumeroRecibo. The date is
                    // formatted with the culture's abbreviated month and periods removed, and is
                    // null when the service date is null. The amount is converted to double and
                    // tagged with the euro sign.
                    var item = new DevolucionRecibosItemViewModel()
                    {
                        NumeroRecibo = recibo.ReferenciaRecibo,
                        FechaOperacion = recibo.Fecha?.ToString("dd/MMM/yyyy").Replace(".",""),
                        Ordenante = recibo.NombreEmisorRecibo,
                        Importe = new AmountViewModel(Convert.ToDouble(recibo.Importe), "€"),
                        EsReembolsable = recibo.Retornable
                    };
                    lista.Add(item);
                }
            }

            return lista;
        }

        #endregion

        #region Bindings

        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        /// <summary>
        /// Besides notifying, the setter re-evaluates both the next and return commands, since each
        /// depends on an account being selected.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                DevolverReciboCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Its CanExecute ignores the argument and only requires a non-empty account list.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(
                                async (CuentaItemViewModel cuenta) => { await ExecuteSeleccionarCuentaCommand(cuenta); },
                                (CuentaItemViewModel cuenta) => { return CanExecuteSeleccionarCuentaCommand(); },
                                false));
        /// <summary>
        /// Clears IsSelected on every account before marking the chosen one, so only that row stays
        /// highlighted. Changing account also drops any chosen receipt and disables the receipts
        /// panel, so receipts have to be reloaded through SiguienteCuentaCommand.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var x in Cuentas)
                {
                    x.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                // reseterar selección de recibo y ocultar paneles de recibos
                ReciboSeleccionado = null;
                RecibosEnabled = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        public IMvxAsyncCommand SiguienteCuentaCommand => _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(
                                async () => { await ExecuteSiguienteCuentaCommand(); },
                                () => { return CanExecuteSiguienteCuentaCommand(); },
                                false));
        /// <summary>
        /// Expands the receipts panel, which collapses the accounts panel through its setter, then
        /// loads receipts for the selected account's IBAN. IsBusy is set back to false in finally,
        /// even when this runs from within Initialize.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                IsBusy = true;
                RecibosExpanded = true;
                RecibosEnabled = true;

                // llamada para obtener los recibos
                await LoadRecibosCuenta(CuentaSeleccionada.Iban);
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
        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        // exp panels
        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                SetProperty(ref _CuentasExpanded, value);

                // Opening one panel closes the other: setting CuentasExpanded to true sets
                // RecibosExpanded to false, and that setter does nothing further because its value
                // is false, so the two setters stop after one step.
                if (value)
                {
                    RecibosExpanded = false;
                }
            }
        }

        public IList<DevolucionRecibosItemViewModel> Recibos
        {
            get { return _Recibos; }
            set { SetProperty(ref _Recibos, value); }
        }
        public DevolucionRecibosItemViewModel ReciboSeleccionado
        {
            get => _ReciboSeleccionado;
            set
            {
                SetProperty(ref _ReciboSeleccionado, value);
                // Keeps the return button in step with the selection;
                // ExecuteSeleccionarCuentaCommand sets this to null, which disables the button
                // until a new receipt is picked.
                DevolverReciboCommand.RaiseCanExecuteChanged();
            }
        }

        public bool RecibosExpanded
        {
            get => _RecibosExpanded;
            set
            {
                SetProperty(ref _RecibosExpanded, value);

                // Mirror of CuentasExpanded: true here forces CuentasExpanded to false.
                if (value)
                {
                    CuentasExpanded = false;
                }
            }
        }
        public bool RecibosEnabled
        {
            get => _recibosEnabled;
            set => SetProperty(ref _recibosEnabled, value);
        }

        public IMvxAsyncCommand<DevolucionRecibosItemViewModel> SeleccionarReciboCommand => _seleccionarReciboCommand ?? (_seleccionarReciboCommand = new MvxAsyncCommand<DevolucionRecibosItemViewModel>(
                                async (DevolucionRecibosItemViewModel recibo) => { await ExecuteSeleccionarReciboCommand(recibo); },
                                (DevolucionRecibosItemViewModel certificreciboado) => { return CanExecuteSeleccionarReciboCommand(); },
                                false));
        /// <summary>
        /// Highlights only the tapped receipt, stores it as the selection and collapses the
        /// receipts panel. Recibos must be non-null, because the deselect loop runs first.
        /// </summary>
        private async Task ExecuteSeleccionarReciboCommand(DevolucionRecibosItemViewModel recibo)
        {
            try
            {
                foreach (var x in Recibos) { x.IsSelected = false; }

                recibo.IsSelected = true;
                ReciboSeleccionado = recibo;
                RecibosExpanded = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarReciboCommand()
        {
            return true;
        }


        public IMvxAsyncCommand DevolverReciboCommand => _devolverReciboCommand ?? (_devolverReciboCommand = new MvxAsyncCommand(
                                async () => { await ExecuteDevolverReciboCommand(); },
                                () => { return CanExecuteDevolverReciboCommand(); },
                                false));
        /// <summary>
        /// Relies on CanExecuteDevolverReciboCommand having ensured a receipt is selected.
        /// Refundable receipts go to the detail step with the account and receipt; others go to the
        /// error screen with the localized ReciboNoReembolsable message.
        /// </summary>
        private async Task ExecuteDevolverReciboCommand()
        {
            try
            {
                if (ReciboSeleccionado.EsReembolsable)
                {
                    var args = new DevolucionRecibosDetalleViewModelArgs()
                    {
                        CuentaSeleccionada = CuentaSeleccionada,
                        ReciboSeleccionado = ReciboSeleccionado
                    };

                    await _navigationService.Navigate<DevolucionRecibosDetalleViewModel, DevolucionRecibosDetalleViewModelArgs>(args);
                }
                else
                {
                    var args = new DevolucionRecibosErrorViewModelArgs()
                    {
                        MensajeError = GetLocalizedText("ReciboNoReembolsable")
                    };

                    await _navigationService.Navigate<DevolucionRecibosErrorViewModel, DevolucionRecibosErrorViewModelArgs>(args);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteDevolverReciboCommand()
        {
            return CuentaSeleccionada != null && ReciboSeleccionado != null;
        }
        #endregion

        #region Navegacion External

        /// <summary>
        /// Asks the user with localized shared texts, and only a confirmed cancel closes the
        /// wizard. Because &amp;&amp; short-circuits, a refusal skips the presentation change, and
        /// true comes back only when both steps return true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var confirmacion = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("RecibosCancelProcessMessage"), 
                GetLocalizedSharedText("RecibosCancelProcessTitle"), 
                GetLocalizedSharedText("Si"), 
                GetLocalizedSharedText("No"));

            return confirmacion && await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        /// <summary>
        /// Back behaves exactly like cancel, including the confirmation prompt.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await OnCancelRequested();
        }

        #endregion
    }
}
