/*
 * Lets the user pick a current account and enter a tax's data, then passes them on to the detail
 * step. Initialize loads the current accounts, closes the screen when there are none, and
 * otherwise preselects an account through the same command the user taps. Choosing an account and
 * editing the amount both re-evaluate the Continue command. Continue only becomes possible once an
 * account is chosen and the amount is valid and above zero. It then turns the typed amount into a
 * euro amount for the detail step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Start of the tax payment, opened from the operations with the selected account: the current
    /// accounts to charge (the one passed in chosen), the tax's data and whether it is
    /// direct-debited. Continuing opens the detail with them; its view keeps the account and tax
    /// sections' expanded state here.
    /// </summary>
    public class PagoImpuestosViewModel : BaseReturnableWizardViewModel<PagoImpuestosViewModelArgs>
    {
        /// <summary>
        /// Shared with every later step of the flow, so values written into it by those steps are
        /// seen by all of them.
        /// </summary>
        private PropiedadesFlat _flat;
        private List<CuentaItemViewModel> _cuentas;
        private CuentaItemViewModel _cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Unlike the signing step, nothing has started on the server yet, so the wizard may return
        /// to this screen.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The signing step writes the amount into the flat data, so a start without it
                // gets one of its own.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

                var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                // Only current accounts are offered for the charge.
                Cuentas = cuentasManager.MappingSoloCuentasCorrientes((await cuentasManager.GetMisCuentas())?.ToList());
                // With no account there is nothing to pay from, so after the alert the screen
                // closes itself; the finally block still clears IsBusy.
                if (!Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.Close(this);
                    return;
                }

                // The account passed in comes as its number; with a single account there is
                // nothing to choose either.
                var cuenta = Cuentas.FirstOrDefault(c => c.NumCuenta == InputParameter?.CuentaSeleccionada) ?? (Cuentas.Count == 1 ? Cuentas[0] : null);
                if (cuenta != null)
                {
                    // Going through the command applies the same selection flags and section
                    // expansion as a user tap.
                    await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
                }
                else
                {
                    // No account could be chosen automatically, so the account list opens for the
                    // user.
                    CuentasExpanded = true;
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

        public List<CuentaItemViewModel> Cuentas
        {
            get => _cuentas;
            private set => SetProperty(ref _cuentas, value);
        }

        public CuentaItemViewModel CuentaSeleccionada
        {
            get => _cuentaSeleccionada;
            private set
            {
                // Continue depends on the selection, so its enabled state is refreshed on every
                // change. The setter is private, so the selection only changes through the
                // selection command.
                SetProperty(ref _cuentaSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _cuentasExpanded;
        public bool CuentasExpanded
        {
            get => _cuentasExpanded;
            set => SetProperty(ref _cuentasExpanded, value);
        }

        private bool _impuestoExpanded;
        public bool ImpuestoExpanded
        {
            get => _impuestoExpanded;
            set => SetProperty(ref _impuestoExpanded, value);
        }

        public string Emisora { get; set; }
        public string Sufijo { get; set; }
        public string IdentificacionJustificante { get; set; }
        public string Referencia { get; set; }
        public string Nif { get; set; }
        public string Expendiente { get; set; }

        /// <summary>
        /// The accrual date as typed, ddMMyyyy (e.g. "05032024"), as the signing step reads it.
        /// </summary>
        public string FechaDevengo { get; set; }
        public string DatoEspecifico { get; set; }
        public bool DomiciliarPago { get; set; }

        private string _importe;

        /// <summary>
        /// The amount as typed, read as the app reads amounts ("1.234,56"), e.g. "30,35".
        /// </summary>
        public string Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
                // Each keystroke re-runs the Continue check, so the button follows the typed
                // amount.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Only read once the amount has passed ValidarImporte, because the &amp;&amp; in the
        /// Continue check stops before it otherwise.
        /// </summary>
        private double ImporteValor => Importe.ToDouble();

        /// <summary>
        /// A null account cannot be executed, so the handler may assume a real item.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(ExecuteSeleccionarCuentaCommand, cuenta => cuenta != null);

        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // All flags are cleared first so exactly one account shows as selected.
                Cuentas.ForEach(c => c.IsSelected = false);
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                // The account chosen, the tax's section opens.
                CuentasExpanded = false;
                ImpuestoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// For example "30,35" gives 30.35 and enables Continue, while "0,00" passes validation but
        /// fails the greater-than-zero test.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand, () => CuentaSeleccionada != null && Helpers.Extensions.ValidarImporte(Mvx.IoCProvider.Resolve<Services.ILocalizationService>(), Importe) && ImporteValor > 0);

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Text fields go on exactly as typed; only the amount is converted, into a euro
                // AmountViewModel. The same flat data object travels on.
                var parameter = new PagoImpuestosDetalleViewModelArgs
                {
                    DomiciliarPago = DomiciliarPago,
                    Flat = _flat,
                    CuentaSeleccionada = CuentaSeleccionada,
                    Emisora = Emisora,
                    Sufijo = Sufijo,
                    IdentificacionJustificante = IdentificacionJustificante,
                    Referencia = Referencia,
                    Nif = Nif,
                    Expendiente = Expendiente,
                    FechaDevengo = FechaDevengo,
                    DatoEspecifico = DatoEspecifico,
                    Importe = new AmountViewModel(ImporteValor, AmountViewModel.EURO_SIGN)
                };
                await _navigationService.Navigate<PagoImpuestosDetalleViewModel, PagoImpuestosDetalleViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
