/*
 * Collects an account and an amount for an extraordinary withdrawal against a goal, then hands
 * them, together with the goal, to RetiradaExtraordinariaMetaDetalleViewModel. Initialize loads
 * the user's accounts that are both operable and consultable, drops those that CuentasHelper
 * treats as goal accounts, and takes the goal from InputParameter. The user selects one account,
 * moves on to the amount section and types an amount. Every change to the goal, the account or the
 * amount re-queries RetiradaExtraordinariaCommand. Its CanExecute runs ValidarImporte, which also
 * writes ImporteError and _ImporteSeleccionado, so the amount sent forward is the one that passed
 * validation last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class RetiradaExtraordinariaMetaViewModel : BaseReturnableWizardViewModel<RetiradaExtraordinariaMetaViewModelArgs>
    {
        /// <summary>
        /// Holds the numeric amount from the last successful ValidarImporte and is reset to 0 on
        /// any failure. This value, not the raw Importe text, is what navigation sends forward.
        /// </summary>
        private double _ImporteSeleccionado;

        private MetaItemViewModel _MetaSeleccionada;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public RetiradaExtraordinariaMetaViewModel()
             : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadCuentas();

                // When no account survives the filters, an alert is shown and a return to the root
                // view is requested. The method does not return here, so MetaSeleccionada is still
                // assigned below.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar la operación", "Información", "Ok");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }

                // Assigning the goal through the property re-evaluates the command, because the
                // goal's ImporteAhorro is the upper limit for the amount.
                MetaSeleccionada = InputParameter?.Meta;
            }
            catch (Exception ex)
            {
                // A failure while loading accounts navigates back instead of leaving an empty step
                // on screen.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadCuentas()
        {
            // Cuentas is left unassigned when the manager returns null or an empty list, and
            // Initialize then shows the no-accounts alert.
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            if (cuentas != null && cuentas.Any())
            {
                // Filtering happens before mapping, so the goal-account check inside
                // MappingCuentas only compares against operable, consultable accounts.
                Cuentas = MappingCuentas(cuentas.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }

        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentasMetaViewModels = new List<CuentaItemViewModel>();

            foreach (var cuenta in cuentaManagerModels)
            {
                // No mostramos las cuentas de metas
                if (CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels))
                    continue;

                // Each item starts unselected, and the balance is wrapped together with the
                // account's own currency symbol.
                CuentaItemViewModel cuentasMetaVM = new()
                {
                    Alias = cuenta.Alias,
                    CodigoMoneda = cuenta.CodigoMoneda,
                    Iban = cuenta.Iban,
                    NumCuenta = cuenta.Numero,
                    IbanFormateado = cuenta.IbanFormateado,
                    IdBanco = cuenta.IdBanco,
                    IdInternoCuenta = cuenta.IdInternoCuenta,
                    IsSelected = false,
                    SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                    SimboloMoneda = cuenta.SimboloMoneda
                };
                cuentasMetaViewModels.Add(cuentasMetaVM);
            }

            return cuentasMetaViewModels;
        }

        #region Properties
        public MetaItemViewModel MetaSeleccionada
        {
            get => _MetaSeleccionada;
            set
            {
                SetProperty(ref _MetaSeleccionada, value);
                // The amount limit depends on the goal, so changing the goal can flip whether the
                // command may run.
                RetiradaExtraordinariaCommand.RaiseCanExecuteChanged();
            }
        }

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
                // Choosing an account enables the next step and may also complete the conditions
                // for the withdrawal command.
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                RetiradaExtraordinariaCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Commands
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand =>
            _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(
            async (cuenta) =>
            {
                await ExecuteSeleccionarCuentaCommand(cuenta);
            },
            (cuenta) =>
            {
                return CanExecuteSeleccionarCuentaCommand();
            });

        /// <summary>
        /// Keeps the selection exclusive by clearing every item's flag before marking the chosen
        /// one. CanExecute only guarantees that Cuentas is non-empty.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var item in Cuentas)
                {
                    item.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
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

        private IMvxAsyncCommand _siguienteCuentaCommand;
        public IMvxAsyncCommand SiguienteCuentaCommand =>
            _siguienteCuentaCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSiguienteCuentaCommand();
            },
            () =>
            {
                return CanExecuteSiguienteCuentaCommand();
            });

        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                // Setting this to true collapses the account section through the ImporteExpanded
                // setter.
                ImporteExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        private bool cuentaEnabled;
        public bool CuentaEnabled
        {
            get => cuentaEnabled;
            set
            {
                SetProperty(ref cuentaEnabled, value);
            }
        }

        private bool _CuentasExpanded;
        public bool CuentasExpanded
        {
            get
            {
                return _CuentasExpanded;
            }
            set
            {
                // CuentasExpanded and ImporteExpanded exclude each other. Setting one to true sets
                // the other to false, and setting one to false leaves the other unchanged, so the
                // mutual setters stop after one step.
                SetProperty(ref _CuentasExpanded, value);
                if (value)
                {
                    ImporteExpanded = false;
                }

            }
        }

        private bool _ImporteExpanded;
        public bool ImporteExpanded
        {
            get
            {
                return _ImporteExpanded;
            }
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                    CuentasExpanded = false;
                }
            }
        }

        private string _Importe;
        public string Importe
        {
            get
            {
                return _Importe;
            }
            set
            {
                SetProperty(ref _Importe, value);
                // Clearing the text also clears the error, because ValidarImporte returns false on
                // empty input without touching ImporteError.
                if (string.IsNullOrEmpty(value))
                    ImporteError = string.Empty;
                // Re-querying CanExecute is what actually runs validation on each keystroke.
                RetiradaExtraordinariaCommand.RaiseCanExecuteChanged();
            }
        }

        private string _ImporteError;
        public string ImporteError
        {
            get
            {
                return _ImporteError;
            }
            set
            {
                SetProperty(ref _ImporteError, value);
            }
        }

        /// <summary>
        /// Turns dots into commas so that either separator is read as the es-ES decimal comma. The
        /// value must pass both the pattern, which allows at most two decimals, and a parse that
        /// allows only digits and a decimal point. For example, "12.5" becomes "12,5" and parses to
        /// 12.5. If the goal has 100 saved, it is accepted and stored.
        /// </summary>
        private bool ValidarImporte(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            string inputGroupSeparator = value.Replace(".", ",");

            System.Globalization.CultureInfo cultureInfo = new("es-ES");
            string decimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = cultureInfo.NumberFormat.NumberGroupSeparator;
            System.Text.RegularExpressions.Regex dform = new("^" +
                            "\\(?" +
                            "\\s*" +
                            "\\(?" +
                            "(((\\d{1,3}((\\" + groupSeparator + "\\d{3})*|\\d*))?(\\" + decimalSeparator + "\\d{1,2})?)" +
                            "|" +
                            "((\\d{1,3}((\\" + groupSeparator + "\\d{3})*|\\d*))(\\" + decimalSeparator + "\\d{0,2})?))" +
                            "\\)?$");

            System.Text.RegularExpressions.Match match = dform.Match(inputGroupSeparator);
            bool validData = Double.TryParse(inputGroupSeparator, System.Globalization.NumberStyles.AllowDecimalPoint,
                                             System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out var _);
            if (match.Success && validData)
            {
                var value2 = Double.Parse(inputGroupSeparator, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"));

                // An amount of 0 fails the first test. If MetaSeleccionada or ImporteAhorro is
                // null, the lifted comparison with null is false, so every amount is rejected.
                if (value2 > 0 && value2 <= MetaSeleccionada?.ImporteAhorro?.Amount)
                {
                    ImporteError = string.Empty;

                    _ImporteSeleccionado = value2;
                    return true;
                }
                else
                {
                    ImporteError = "Importe no válido";
                }
            }
            else
            {
                ImporteError = "Importe no válido";
            }

            // Reached on every rejection, so a stale earlier amount can never be sent forward.
            _ImporteSeleccionado = 0;

            return false;
        }

        #region Retirada Extraordinaria Command
        private IMvxAsyncCommand _retiradaExtraordinariaCommand;
        public IMvxAsyncCommand RetiradaExtraordinariaCommand =>
            _retiradaExtraordinariaCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteRetiradaExtraordinariaCommand();
            },
            () =>
            {
                return CanExecuteRetiradaExtraordinariaCommand();
            });

        private async Task ExecuteRetiradaExtraordinariaCommand()
        {
            try
            {
                // The amount always carries the "€" symbol, whatever the account's SimboloMoneda.
                // The goal passed on comes from InputParameter, not from MetaSeleccionada.
                RetiradaExtraordinariaMetaDetalleViewModelArgs argsNavigate = new()
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = CuentaSeleccionada,
                    Importe = new AmountViewModel(_ImporteSeleccionado, "€"),
                    Meta = InputParameter?.Meta
                };
                await _navigationService.Navigate<RetiradaExtraordinariaMetaDetalleViewModel, RetiradaExtraordinariaMetaDetalleViewModelArgs>(argsNavigate);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Empty text short-circuits before validation. Otherwise each query revalidates and
        /// updates ImporteError and _ImporteSeleccionado as side effects.
        /// </summary>
        private bool CanExecuteRetiradaExtraordinariaCommand()
        {
            if (!string.IsNullOrEmpty(Importe) && ValidarImporte(Importe) && _ImporteSeleccionado > 0 &&
                CuentaSeleccionada != null)
                return true;

            return false;
        }
        #endregion

        #endregion
    }
}
