/*
 * Runs the screen where the user picks a source account and types an amount to add to a goal
 * (meta), then passes both to the detail screen. Initialize loads the accounts, keeps the operable
 * and consultable ones that are not goal accounts, and returns to the root view with an alert if
 * none are left. The account and amount sections are expanders, and opening one closes the other.
 * AportacionExtraordinariaCommand's CanExecute calls ValidarImporte, which sets ImporteError and
 * the parsed amount in _ImporteSeleccionado. Execute later reads that field, so the Importe,
 * CuentaSeleccionada and MetaSeleccionada setters raise CanExecuteChanged to keep it current.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Presenters;
using System;
using System.Threading.Tasks;
using System.Linq;
using MvvmCross.Commands;
using System.Collections.Generic;
using TorteZa.Core.Helpers;
using MvvmCross;
using System.Text.RegularExpressions;
using System.Globalization;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaMetaViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaMetaViewModelArgs>
    {
        /// <summary>
        /// Parsed amount, written only by ValidarImporte: the value when the last validation
        /// passed, 0 when it failed. Execute sends it to the detail screen.
        /// </summary>
        private double _ImporteSeleccionado;

        private MetaItemViewModel _MetaSeleccionada;

        #region ComboCuentas

        private List<CuentaItemViewModel> cuentas;
        private CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCommand;
        private bool cuentaEnabled;

        private bool _CuentasExpanded;

        #endregion

        #region ComboImporte

        private bool _ImporteExpanded;
        private string _Importe;
        private string _ImporteError;

        #endregion

        #region Botones

        private IMvxAsyncCommand _aportacionExtraordinariaCommand;

        #endregion Botones
       
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public AportacionExtraordinariaMetaViewModel() : base()
        {
           
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                //Cargamos las cuentas
                await LoadCuentas();

                // Cuentas stays null when the manager returns nothing, because LoadCuentas only
                // assigns it for a non-empty result.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar la operación", "Información", "Ok");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }

                // The setter also makes AportacionExtraordinariaCommand re-check whether it can
                // run.
                MetaSeleccionada = InputParameter?.Meta;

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

        /// <summary>
        /// Resolves ICuentasManager from the IoC container on each call. An empty or null result
        /// leaves Cuentas unchanged.
        /// </summary>
        private async Task LoadCuentas()
        {
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

            if (cuentas != null && cuentas.Any())
            {
                // Filters before mapping, so MappingCuentas, and EsCuentaMetas through it, sees
                // only operable and consultable accounts.
                Cuentas = MappingCuentas(cuentas.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }

        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentas = new List<CuentaItemViewModel>();
            foreach (var cuenta in cuentaManagerModels)
            {
                // The whole filtered list goes to the helper along with the IBAN, so whether an
                // account counts as a goal account can depend on the other entries.
                if (!CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels))
                {
                    var cuentamodel = new CuentaItemViewModel()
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

                    cuentas.Add(cuentamodel);
                }
            }

            return cuentas;
        }

        public MetaItemViewModel MetaSeleccionada
        {
            get => _MetaSeleccionada;
            set
            {
                SetProperty(ref _MetaSeleccionada, value);
                AportacionExtraordinariaCommand.RaiseCanExecuteChanged();
            }
        }

        #region ComboCuentas

        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        public CuentaItemViewModel CuentaSeleccionada 
        { 
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // The amount is checked against the selected account's balance, so changing
                // accounts can flip validity. With 150 typed, an account holding 200 allows it and
                // one holding 100 does not.
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                AportacionExtraordinariaCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created lazily on first access. The final false stops the command from running
                // again while a previous run is still pending.
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) =>
                {
                    await ExecuteSeleccionarCuentaCommand(cuenta);
                },
                 (CuentaItemViewModel cuenta) =>
                 {
                     return CanExecuteSeleccionarCuentaCommand();
                 }, false));
            }
        }
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Clears every flag before setting the chosen one, so at most one account shows as
                // selected. A null argument throws at cuenta.IsSelected and ends in
                // HandleTalvotixError.
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }

                cuenta.IsSelected = true;

                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            // Depends only on the list having entries, not on which account is passed in.
            return (Cuentas != null && Cuentas.Any());
        }

        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                return _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteSiguienteCuentaCommand();
                },
                () =>
                {
                    return CanExecuteSiguienteCuentaCommand();
                }, false));
            }
        }

        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                // Opening the amount section collapses the account section through the
                // ImporteExpanded setter.
                ImporteExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        public bool CuentaEnabled
        {
            get => cuentaEnabled;
            set => SetProperty(ref cuentaEnabled, value);
        }

        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                // Only a true value touches the other section. When this setter sets
                // ImporteExpanded to false, that setter does not call back here, so the two never
                // loop.
                if (value)
                {
                    ImporteExpanded = false;
                }
            }
        }

        #endregion
        #region ComboImporte
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                    CuentasExpanded = false;
                }
            }
        }
        public string Importe
        {
            get => _Importe;
            set
            {
                SetProperty(ref _Importe, value);
                // Only clears the error for empty text. For other text, ValidarImporte sets the
                // error when RaiseCanExecuteChanged makes the command re-evaluate.
                if (string.IsNullOrEmpty(value))
                    ImporteError = string.Empty;
                AportacionExtraordinariaCommand.RaiseCanExecuteChanged();
            }
        }
        public string ImporteError
        {
            get => _ImporteError;
            set => SetProperty(ref _ImporteError, value);
        }
        private bool ValidarImporte(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            // Turns every dot into a comma, so "12.5" and "12,5" both become the es-ES decimal
            // form "12,5". A side effect is that a typed dot can never act as the es-ES group
            // separator.
            value = value.Replace(".", ",");

            var ci = new CultureInfo("es-ES");

            string decimalSeparator = ci.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = ci.NumberFormat.NumberGroupSeparator;

            // Accepts digits, optionally in groups of three, with at most two decimals. The
            // culture's separators are escaped with a backslash. "12,34" matches and "12,345"
            // fails.
            var r = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");
            var match = r.Match(value);

            // Only a decimal point is allowed here, so parentheses or grouping that the regex
            // would accept still fail the parse, for example "(5)".
            bool esValido = double.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES"), out double valor);

            if (match.Success & esValido)
            {
                // A null account or balance makes the lifted comparison false. With a balance of
                // 100, "100" passes and "100,01" or "0" fails.
                if (valor > 0 && valor <= CuentaSeleccionada?.SaldoCapital?.Amount)
                {
                    ImporteError = string.Empty;
                    _ImporteSeleccionado = valor;
                    return true;
                }
                else
                {
                    ImporteError = "Importe no válido";
                    _ImporteSeleccionado = 0;
                }
            }
            else
            {
                ImporteError = "Importe no válido";
                _ImporteSeleccionado = 0;
            }

            return false;
        }

        #endregion
        #region Botones
        public IMvxAsyncCommand AportacionExtraordinariaCommand
        {
            get
            {
                return _aportacionExtraordinariaCommand ?? (_aportacionExtraordinariaCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteAportacionExtraordinariaCommand();
                },
                () =>
                {
                    return CanExecuteAportacionExtraordinariaCommand();
                }, false));
            }
        }
        /// <summary>
        /// Sends the meta from InputParameter, not MetaSeleccionada, and always labels the amount
        /// with the "€" symbol.
        /// </summary>
        private async Task ExecuteAportacionExtraordinariaCommand()
        {
            try
            {
                AportacionExtraordinariaMetaDetalleViewModelArgs args = new AportacionExtraordinariaMetaDetalleViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = CuentaSeleccionada,
                    Importe = new AmountViewModel(_ImporteSeleccionado, "€"),
                    Meta = InputParameter?.Meta                                                          
                };


                await _navigationService.Navigate<AportacionExtraordinariaMetaDetalleViewModel, AportacionExtraordinariaMetaDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAportacionExtraordinariaCommand()
        {
            // Short-circuits: empty text skips validation entirely. Running ValidarImporte inside
            // CanExecute means each RaiseCanExecuteChanged also refreshes ImporteError and
            // _ImporteSeleccionado.
            return !string.IsNullOrEmpty(Importe) && ValidarImporte(Importe) && this._ImporteSeleccionado > 0 && CuentaSeleccionada != null;
        }
        #endregion
    }
}
