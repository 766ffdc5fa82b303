/*
 * Runs a three-step wizard for moving money between the user's own accounts: choose a source
 * account, choose a destination among the user's other accounts, then enter an amount and a
 * concept before going on to a detail screen. Initialize first checks whether the signature key is
 * blocked, then loads the accounts through InitCuentaOrigen. It closes the wizard when there are
 * not enough accounts, and prefills every field through RellenarDatos when repeat-transfer data is
 * supplied. The source, destination and amount selections share the account lists and the
 * disponeCuentasParaTraspasar flag. Their property setters send analytics through the Registrar
 * methods and re-evaluate the commands. The three sections' Expanded flags are kept mutually
 * exclusive by their setters, so only one section is open at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosViewModel : BaseReturnableWizardViewModel<TraspasosViewModelArgs>
    {
        /// <summary>
        /// Both services are resolved once in the constructor and used for the decimal separator,
        /// amount-format checks and invalid-character checks on the concept.
        /// </summary>
        private ILocalizationService _localizationService;
        private IValidatorService _validatorService;
        /// <summary>
        /// Accounts that are operable and consultable and whose TRANSFERENCIA permission is true;
        /// only these can be offered as the source.
        /// </summary>
        private IEnumerable<CuentaManagerModel> _allAccounts;
        /// <summary>
        /// Every operable and consultable account, whatever its transfer permission; destination
        /// lists are built from this set.
        /// </summary>
        private IEnumerable<CuentaManagerModel> _allAccountsCompletas;
        /// <summary>
        /// Recomputed by InitCuentaOrigen and ExecuteSeleccionarCuentaCommand; Initialize closes
        /// the wizard when it is false after loading.
        /// </summary>
        bool disponeCuentasParaTraspasar;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public TraspasosViewModel()
        {
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            _validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
            // Exposed to the view so the amount field uses the same decimal separator as the
            // localization service.
            ImporteDecimalSeparator = _localizationService.GetDecimalSeparator();
        }

        public override void Prepare()
        {
            // Passes a new, empty TraspasosViewModelArgs to the base Prepare when the view model
            // is opened without arguments.
            base.Prepare(new TraspasosViewModelArgs());
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy on every path, including the early return after
                // the blocked-key dialog.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                var usuarioAcceso = await usuarioManager.VerificarAccesoUsuario();
                // With a blocked signature key, the user sees the dialog and the view closes
                // before any account is loaded.
                if (usuarioAcceso.ClaveFirmaBloqueada)
                {
                    await _navigationService.ShowConfirmationDialogAsync(
                        GetLocalizedText("ClaveFirmaNoValida"),
                        GetLocalizedText("TituloFirmaNoValida"),
                        GetLocalizedSharedText("Ok"),
                        null,
                        "laf_icon_info_alerta",
                        ConfirmationButtonStyle.Azul,
                        ConfirmationButtonStyle.Blanco,
                        true,
                        true,
                        false,
                        false,
                        TextMensajeAligment.Center); await _navigationService.Close(this);
                    return;
                }

                // Shows the concept length through the localized format; a null or empty Concepto
                // counts as 0.
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);

                // The Registrar methods write ProcessName and ProductName into Flat, so Flat must
                // exist before any selection is made.
                InputParameter.Flat = InputParameter?.Flat ?? new PropiedadesFlat();

                // Fills _allAccounts, _allAccountsCompletas, Cuentas and
                // disponeCuentasParaTraspasar, and may also preselect a source account.
                await InitCuentaOrigen();

                // Closes when no account can act as a source, or when the flag says there is
                // nothing to transfer to; for example, a single operable account leaves the flag
                // false.
                if (_allAccounts.Count() < 1 || !disponeCuentasParaTraspasar)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoDisponeDeMasDeUnaCuenta"), GetLocalizedText("Informacion"), GetLocalizedText("Aceptar"));

                    await _navigationService.Close(this);
                }
                else if (Cuentas.Count == 0)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoDisponeDeCuentas"), GetLocalizedText("Informacion"), GetLocalizedText("Aceptar"));
                    await _navigationService.Close(this);
                }

                // Repeat-transfer data overrides whatever InitCuentaOrigen selected.
                if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia != null)
                {
                    RellenarDatos();
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is passed to HandleTalvotixError with its second
                // argument set to true.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Prefills the wizard from CamposAutoCompletarTransferencia: the source is matched by
        /// IBAN, the destinations are all complete accounts except the source, and the amount and
        /// concept are copied across.
        /// </summary>
        private void RellenarDatos()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            // The CuentaSeleccionada setter ignores null, so if no IBAN matches, any source chosen
            // earlier stays selected.
            CuentaSeleccionada = Cuentas.FirstOrDefault(x => x.Iban.Equals(InputParameter.CamposAutoCompletarTransferencia.NumeroCuentaOrigen));

            var _cuentasDestino = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccountsCompletas?.ToList())?.Where(x => !x.Iban.Equals(CuentaSeleccionada.Iban)).ToList();
            DestinoProductos = _cuentasDestino;
            DestinoEnabled = true;
            CuentaExpanded = false;
            // Both sides are upper-cased and trimmed before comparing, so " es12 " matches "ES12".
            DestinoSeleccionado = DestinoProductos.FirstOrDefault(x => x.Iban.ToUpper().Trim() == InputParameter.CamposAutoCompletarTransferencia.NumeroCuentaBeneficiario.ToUpper().Trim());
            // ImporteStr is set before Importe; CanExecuteSiguienteConfirmacionCommand later
            // rebuilds Importe from this string in euros.
            ImporteStr = InputParameter.CamposAutoCompletarTransferencia.Importe.AmountValue.ToString();
            Importe = InputParameter.CamposAutoCompletarTransferencia.Importe;
            Concepto = InputParameter.CamposAutoCompletarTransferencia.Concepto;
            ImporteEnabled = true;
        }

        /// <summary>
        /// Loads the user's accounts and fills the source list. When a source IBAN arrives in
        /// ProductoViewModel, it locks the source to that account and opens the destination
        /// section.
        /// </summary>
        private async Task InitCuentaOrigen()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentas = await cuentasManager.GetMisCuentas();
            // An account with a null PermisosOperaciones or no TRANSFERENCIA entry is left out,
            // because the lifted or default Value never equals true.
            _allAccounts = cuentas?.Where(c => c.EsOperable && c.EsConsultable && c.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.TRANSFERENCIA).FirstOrDefault().Value == true).ToList();
            _allAccountsCompletas = cuentas?.Where(c => c.EsOperable && c.EsConsultable)?.ToList();


            if (_allAccounts != null && _allAccounts.Any())
            {
                this.Cuentas = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccounts.ToList());
                var lista = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccountsCompletas.ToList());
                // More than one operable and consultable account is needed, because the source can
                // never also be the destination.
                if (lista != null && lista.Count() > 1)
                {
                    disponeCuentasParaTraspasar = true;
                }
                else
                {
                    disponeCuentasParaTraspasar = false;
                }
            }
            // With no preset source, the source section opens; its setter collapses the
            // destination and amount sections.
            if (string.IsNullOrEmpty(InputParameter?.ProductoViewModel))
            {
                CuentaExpanded = true;
            }
            else
            {
                var cuentasAMIG = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccounts?.ToList());
                // ProductoViewModel holds an IBAN here and is compared with Iban.
                var _cuentaOrigen = cuentasAMIG?.Where(c => c.Iban == InputParameter.ProductoViewModel)?.FirstOrDefault();
                if (_cuentaOrigen != null)
                {
                    // Replaces the source list with the single preset account, so only that
                    // account is offered.
                    this.Cuentas = new List<CuentaItemViewModel> { _cuentaOrigen };
                    CuentaSeleccionada = _cuentaOrigen;
                    // The setter call above has already sent step-1 analytics and computed the
                    // starting balance before IsSelected is set.
                    CuentaSeleccionada.IsSelected = true;
                    // Destinations leave out the preset source by IBAN.
                    var _cuentasOrigen = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccountsCompletas?.Where(x => !x.Iban.Equals(_cuentaOrigen.Iban)).ToList());
                    DestinoProductos = _cuentasOrigen;

                    DestinoSeleccionado = null;
                    DestinoEnabled = true;
                    DestinoExpanded = true;
                    // In this branch a single remaining destination is enough, and this value
                    // replaces the one set above.
                    if (_cuentasOrigen != null && _cuentasOrigen.Count() >= 1)
                    {
                        disponeCuentasParaTraspasar = true;
                    }
                    else
                    {
                        disponeCuentasParaTraspasar = false;
                    }
                }
            }
        }

        public List<CuentaItemViewModel> Cuentas
        {
            get => _cuentas;
            set => SetProperty(ref _cuentas, value);
        }

        /// <summary>
        /// Null assignments are ignored. Every non-null assignment, including the same account
        /// again, sends step-1 analytics, refreshes the Siguiente command and recalculates the
        /// balance.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => _cuentaSeleccionada;
            set
            {
                if (value != null)
                {
                    SetProperty(ref _cuentaSeleccionada, value);
                    RegistrarSeleccionDeOrigen();
                    SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                    CalculateBalanceAfterTransaction();
                }
            }
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        /// <summary>
        /// Built lazily on first access; it can run only with a non-null account.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand =>
            _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (CuentaItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand(cuenta)));

        /// <summary>
        /// Switches the source account. It clears every IsSelected flag in Cuentas, marks the new
        /// account and rebuilds the destinations without it. It also clears the chosen destination
        /// so the previous one cannot stay selected.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                if (CuentaSeleccionada != cuenta)
                {
                    IsBusy = true;
                    foreach (var elemento in this.Cuentas)
                    {
                        elemento.IsSelected = false;
                    }

                    cuenta.IsSelected = true;
                    CuentaSeleccionada = cuenta;
                    var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                    // This filter compares Numero on the manager model with NumCuenta on the item,
                    // unlike the IBAN filters elsewhere.
                    var _cuentasDestino = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccountsCompletas?.Where(x => !x.Numero.Equals(cuenta.NumCuenta)).ToList());
                    DestinoProductos = _cuentasDestino;
                    // Clearing the destination also disables SiguienteDestinoCommand and
                    // SiguienteConfirmacionCommand through the DestinoSeleccionado setter.
                    DestinoSeleccionado = null;
                    if (_cuentasDestino != null && _cuentasDestino.Count() > 0)
                    {
                        disponeCuentasParaTraspasar = true;
                    }
                    else
                    {
                        disponeCuentasParaTraspasar = false;
                    }
                }
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        public IMvxAsyncCommand SiguienteCuentaCargoCommand =>
            _siguienteCuentaCargoCommand ?? (_siguienteCuentaCargoCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCargoCommand(), () => CanExecuteSiguienteCuentaCargoCommand()));

        /// <summary>
        /// Advances to step two; expanding the destination section collapses the source and amount
        /// sections.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                DestinoEnabled = true;
                DestinoExpanded = true;
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }

        public List<CuentaItemViewModel> DestinoProductos
        {
            get { return _destinoProductos; }
            set { SetProperty(ref _destinoProductos, value); }
        }

        /// <summary>
        /// Acts only when the value changes. Null is accepted so a destination can be cleared, but
        /// analytics are sent only for a real selection.
        /// </summary>
        public CuentaItemViewModel DestinoSeleccionado
        {
            get { return _destinoSeleccionado; }
            set
            {
                if (value != DestinoSeleccionado)
                {
                    SetProperty(ref _destinoSeleccionado, value);
                    if (value != null)
                    {
                        RegistrarSeleccionDeDestino();
                    }
                    SiguienteDestinoCommand.RaiseCanExecuteChanged();
                    SiguienteConfirmacionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private IMvxCommand<CuentaItemViewModel> _seleccionarDestinoCommand;
        /// <summary>
        /// The async lambda becomes a void-returning action, so MvxCommand does not wait for it;
        /// errors are caught inside ExecuteSelectedDestinoCommand.
        /// </summary>
        public IMvxCommand<CuentaItemViewModel> SeleccionarDestinoCommand =>
            _seleccionarDestinoCommand ?? (_seleccionarDestinoCommand = new MvxCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuentaDestino) => await ExecuteSelectedDestinoCommand(cuentaDestino), (CuentaItemViewModel cuentaDestino) => CanExecuteSelectedDestinoCommand(cuentaDestino)));

        /// <summary>
        /// Only the item that was tapped keeps IsSelected set; every other destination is cleared
        /// first.
        /// </summary>
        private async Task ExecuteSelectedDestinoCommand(CuentaItemViewModel cuentaDestino)
        {
            try
            {
                if (DestinoSeleccionado != cuentaDestino)
                {
                    foreach (var elemento in DestinoProductos)
                    {
                        elemento.IsSelected = false;
                    }

                    cuentaDestino.IsSelected = true;
                    DestinoSeleccionado = cuentaDestino;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSelectedDestinoCommand(CuentaItemViewModel cuentaDestino)
        {
            return cuentaDestino != null;
        }

        private IMvxAsyncCommand _siguienteDestinoCommand;
        public IMvxAsyncCommand SiguienteDestinoCommand =>
            _siguienteDestinoCommand ?? (_siguienteDestinoCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteDestinoCommand(), () => CanExecuteSiguienteDestinoCommand()));

        /// <summary>
        /// The chained assignment sets ImporteExpanded first, which collapses the other sections,
        /// and then enables the amount section.
        /// </summary>
        private async Task ExecuteSiguienteDestinoCommand()
        {
            try
            {
                ImporteEnabled = ImporteExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteDestinoCommand()
        {
            return DestinoSeleccionado != null;
        }

        /// <summary>
        /// Every edit refreshes the confirm command, the character counter and the concept error
        /// text, in that order.
        /// </summary>
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
                SiguienteConfirmacionCommand.RaiseCanExecuteChanged();
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);
                ValidarConcepto();
            }
        }

        private void ValidarConcepto()
        {
            // Empty when the concept has no invalid characters; the final check in
            // CanExecuteSiguienteConfirmacionCommand requires this to be empty.
            ErrorValidarConceptoStr = _validatorService.ContieneCaracterInvalido(Concepto) ? GetLocalizedSharedText("CampoConcepto") + " " + GetLocalizedSharedText("CaracteresInvalidos") : string.Empty;
        }

        public string ErrorValidarConceptoStr
        {
            get { return _errorValidarConceptoStr; }
            set
            {
                SetProperty(ref _errorValidarConceptoStr, value);
            }
        }

        /// <summary>
        /// There is no equality check, so each assignment clears the amount error and re-queries
        /// the confirm command, which recalculates Importe and Saldo.
        /// </summary>
        public string ImporteStr
        {
            get { return _ImporteStr; }
            set
            {
                _ImporteStr = value;
                RaisePropertyChanged(() => ImporteStr);
                ImporteValidacionErrorMessage = string.Empty;
                SiguienteConfirmacionCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The check is by reference, so a new AmountViewModel with the same value still raises the
        /// change.
        /// </summary>
        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                if (_importe == value) return;

                _importe = value;
                RaisePropertyChanged(() => Importe);
                // On iOS the text field is also told to refresh, because Importe and ImporteStr
                // show the same amount.
                if (App.IsiOS())
                {
                    RaisePropertyChanged(() => ImporteStr);
                }
            }
        }

        public string ImporteValidacionErrorMessage
        {
            get { return _ImporteValidacionErrorMessage; }
            set { SetProperty(ref _ImporteValidacionErrorMessage, value); }
        }

        public AmountViewModel Saldo
        {
            get { return _saldo; }
            set { SetProperty(ref _saldo, value); }
        }

        public string SaldoFinal
        {
            get { return _saldoFinal; }
            set { SetProperty(ref _saldoFinal, value); }
        }

        /// <summary>
        /// Parses with es-ES and AllowDecimalPoint only, so the comma is the decimal mark: "12,50"
        /// gives 12.5. "1.000,00", "-5" or text with spaces fail to parse and return 0.
        /// </summary>
        private double GetDoubleFromString(string input)
        {
            double result;
            double.TryParse(input, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.GetCultureInfo("es-ES"), out result);
            return result;
        }

        /// <summary>
        /// Keeps Importe and the projected balance in line with the typed amount. For example,
        /// Disponible 100 and ImporteStr "30,5" give Importe 30.5 € and Saldo 69.5; an empty, zero
        /// or unparsable amount shows Disponible unchanged.
        /// </summary>
        private void CalculateBalanceAfterTransaction()
        {
            if (CuentaSeleccionada != null)
            {
                if (!string.IsNullOrEmpty(ImporteStr))
                {
                    double doubleValue = GetDoubleFromString(ImporteStr);
                    // Importe is always rebuilt with the "€" currency, whatever the source
                    // account's currency is.
                    Importe = new AmountViewModel(doubleValue, "€");

                    if (doubleValue > 0)
                    {
                        var valorSaldo = CuentaSeleccionada.Disponible.Amount - doubleValue;
                        Saldo = new AmountViewModel { Amount = valorSaldo, Currency = CuentaSeleccionada.Disponible.Currency };
                        SaldoFinal = Saldo.ToString();
                    }
                    else
                    {
                        Saldo = new AmountViewModel { Amount = CuentaSeleccionada.Disponible.Amount, Currency = CuentaSeleccionada.Disponible.Currency };
                        SaldoFinal = Saldo.ToString();
                    }
                }
                else
                {
                    Saldo = new AmountViewModel { Amount = CuentaSeleccionada.Disponible.Amount, Currency = CuentaSeleccionada.Disponible.Currency };
                    SaldoFinal = Saldo.ToString();
                }
            }
        }

        private IMvxAsyncCommand _siguienteConfirmacionCommand;
        public IMvxAsyncCommand SiguienteConfirmacionCommand =>
            _siguienteConfirmacionCommand ?? (_siguienteConfirmacionCommand = new MvxAsyncCommand(async () => await SiguienteConfirmacionCommandExecute(), () => CanExecuteSiguienteConfirmacionCommand()));

        public string ImporteDecimalSeparator { get; set; }

        /// <summary>
        /// Sends the step-3 analytics and packages the operation for the detail screen. The
        /// operation and value dates are today's date and the commission is zero. Flat is passed on
        /// so the next screen can continue the same analytics process.
        /// </summary>
        private async Task SiguienteConfirmacionCommandExecute()
        {
            try
            {
                IsBusy = true;
                RegistrarSeleccionDeImporte();

                var inputParameter = new TraspasosDetalleViewModelArgs()
                {
                    DatosOperacionTransferencia = new DatosOperacionTransferencia
                    {
                        Beneficiario = App.Usuario.NombreCompleto,
                        Concepto = Concepto,
                        NombreOrigen = CuentaSeleccionada.Alias,
                        NombreDestino = DestinoSeleccionado.Alias,
                        CuentaAbono = DestinoSeleccionado.Iban,
                        CuentaCargo = CuentaSeleccionada.Iban,
                        Importe = Importe,
                        FechaOperacion = DateTime.Now.Date,
                        FechaValor = DateTime.Now.Date,
                        Comision = decimal.Zero
                    },
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<TraspasosDetalleViewModel, TraspasosDetalleViewModelArgs>(inputParameter);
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

        /// <summary>
        /// Runs every time the command's CanExecute is queried, so it also updates Saldo, Importe
        /// and the amount error text. The message is cleared first and the checks run in order, so
        /// only the first failing check leaves a message.
        /// </summary>
        public bool CanExecuteSiguienteConfirmacionCommand()
        {
            CalculateBalanceAfterTransaction();

            ImporteValidacionErrorMessage = string.Empty;
            // An empty amount disables the button without showing an error.
            if (string.IsNullOrEmpty(ImporteStr))
            {
                return false;
            }

            if (_validatorService.ContieneCaracterInvalido(Concepto))
            {
                return false;
            }

            if (!_localizationService.ValidarImporte(ImporteStr))
            {
                var msgImporteMalFormadoError = GetLocalizedSharedText("ImporteMalFormadoError");
                ImporteValidacionErrorMessage = msgImporteMalFormadoError;
                return false;
            }

            // Unparsable input also parses to 0, so it lands here unless ValidarImporte has
            // already rejected it.
            if (GetDoubleFromString(ImporteStr) <= 0)
            {
                var msgImporteDebeSerMayor = GetLocalizedText("ImporteDebeSerMayor");
                ImporteValidacionErrorMessage = msgImporteDebeSerMayor;
                return false;
            }

            // For example, Disponible 100 and ImporteStr "150" produce the
            // ImporteMayorQueDisponibleError message.
            if (GetDoubleFromString(ImporteStr) > CuentaSeleccionada.Disponible.Amount)
            {
                var msgImporteMayorQueDisponibleError = GetLocalizedText("ImporteMayorQueDisponibleError");
                ImporteValidacionErrorMessage = msgImporteMayorQueDisponibleError;
                return false;
            }

            // Both the source and the destination account are checked. A blank or whitespace-only Concepto blocks
            // continuing even though it passes the character check above.
            return !string.IsNullOrEmpty(ImporteStr) && !string.IsNullOrWhiteSpace(Concepto) && CuentaSeleccionada != null && DestinoSeleccionado != null && string.IsNullOrEmpty(ErrorValidarConceptoStr) && string.IsNullOrEmpty(ImporteValidacionErrorMessage);
        }

        /// <summary>
        /// Lets the view open or close a section; opening one collapses the other two through the
        /// property setters.
        /// </summary>
        public void SetOrigenExpanded(bool v)
        {
            CuentaExpanded = v;
        }

        public void SetDestinoExpanded(bool v)
        {
            DestinoExpanded = v;
        }

        public void SetImporteExpanded(bool v)
        {
            ImporteExpanded = v;
        }

        private List<CuentaItemViewModel> _cuentas;
        private CuentaItemViewModel _cuentaSeleccionada;

        private List<CuentaItemViewModel> _destinoProductos;
        private CuentaItemViewModel _destinoSeleccionado;

        private string _concepto;
        private string _errorValidarConceptoStr;

        private string _ImporteStr;
        private AmountViewModel _importe;
        private string _ImporteValidacionErrorMessage;
        private AmountViewModel _saldo;
        private string _saldoFinal;

        private string contadorConcepto;
        public string ContadorConcepto
        {
            get { return contadorConcepto; }
            set { SetProperty(ref contadorConcepto, value); }
        }

        private bool _cuentaExpanded;
        /// <summary>
        /// When set to true, it closes the other two sections. Setting them to false does not
        /// cascade, because only a true value triggers the mutual exclusion.
        /// </summary>
        public bool CuentaExpanded
        {
            get => _cuentaExpanded;
            set
        {
            SetProperty(ref _cuentaExpanded, value);
            if (value) DestinoExpanded = ImporteExpanded = false;
        }
        }

        private bool _DestinoEnabled;
        /// <summary>
        /// Disabled until a source is confirmed; InitCuentaOrigen, RellenarDatos and both source
        /// commands turn it on.
        /// </summary>
        public bool DestinoEnabled
        {
            get => _DestinoEnabled;
            set => SetProperty(ref _DestinoEnabled, value);
        }

        private bool _DestinoExpanded;
        /// <summary>
        /// Same mutual exclusion as CuentaExpanded: opening the destination section collapses
        /// source and amount.
        /// </summary>
        public bool DestinoExpanded
        {
            get => _DestinoExpanded;
        set
        {
            SetProperty(ref _DestinoExpanded, value);
            if (value) CuentaExpanded = ImporteExpanded = false;
        }
        }

        private bool _ImporteEnabled;
        /// <summary>
        /// Turned on by SiguienteDestinoCommand or by RellenarDatos when data is prefilled.
        /// </summary>
        public bool ImporteEnabled
        {
            get => _ImporteEnabled;
            set => SetProperty(ref _ImporteEnabled, value);
        }

        private bool _ImporteExpanded;
        /// <summary>
        /// Opening the amount section collapses the source and destination sections.
        /// </summary>
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
        set
        {
            SetProperty(ref _ImporteExpanded, value);
            if (value) CuentaExpanded = DestinoExpanded = false;
        }
        }

        /// <summary>
        /// Returns null; this wizard sends its analytics directly through TrackState in the
        /// Registrar methods.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends step-1 analytics ("iniciado") for the standard flow only. It is skipped in the
        /// repeat flow and when the account number equals the localized SeleccioneUnaCuenta text.
        /// It also records the process name and source alias in Flat for the later steps.
        /// </summary>
        private void RegistrarSeleccionDeOrigen()
        {
            if (CuentaSeleccionada?.NumCuenta != GetLocalizedText("SeleccioneUnaCuenta"))
            {
                if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia == null)
                {
                    InputParameter.Flat.ProcessName = "traspaso cuentas";
                    InputParameter.Flat.ProductName = CuentaSeleccionada?.Alias;
                    TrackState(new DataLayerBuilder()
                                .WithSubsections("traspaso", "1 seleccion cuenta", "", "", "", "")
                                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                .WithProductName(InputParameter?.Flat?.ProductName)
                                .WithProcessStep("1")
                                .WithProductType("cuentas")
                                .WithProductCode(String.Empty)
                                .WithProcessType("operativa cliente")
                                .WithProcessName(InputParameter?.Flat?.ProcessName)
                                .WithProcessStatus("iniciado")
                                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                                .Build());
                }
            }
        }

        /// <summary>
        /// Step-2 analytics for the standard flow; ProductName in Flat is overwritten with the
        /// destination alias, and the process name from step 1 is kept.
        /// </summary>
        private void RegistrarSeleccionDeDestino()
        {
            if (DestinoSeleccionado?.NumCuenta != GetLocalizedText("SeleccioneUnaCuenta"))
            {
                if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia == null)
                {
                    InputParameter.Flat.ProductName = DestinoSeleccionado?.Alias;
                    TrackState(new DataLayerBuilder()
                                .WithSubsections("traspaso", "2 seleccion destino", "", "", "", "")
                                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                .WithProductName(InputParameter?.Flat?.ProductName)
                                .WithProcessStep("2")
                                .WithProductType("cuentas")
                                .WithProductCode(String.Empty)
                                .WithProcessType("operativa cliente")
                                .WithProcessName(InputParameter?.Flat?.ProcessName)
                                .WithProcessStatus("en curso")
                                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                                .Build());
                }
            }
        }

        /// <summary>
        /// The repeat flow never sends steps 1 and 2, so it switches Flat to the repeat process
        /// name and term here and uses that name as the first subsection. The standard flow sends
        /// "3 importe concepto" with the process name kept from step 1.
        /// </summary>
        private void RegistrarSeleccionDeImporte()
        {
            if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia != null)
            {
                InputParameter.Flat.ProcessTerm = "repetir traspaso | estandar";
                InputParameter.Flat.ProcessName = "repetir traspaso";
                TrackState(new DataLayerBuilder()
                            .WithSubsections(InputParameter?.Flat?.ProcessName, "3 tipo", "", "", "", "")
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProductType("cuentas")
                            .WithProcessStep("3")
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithProcessStatus("en curso")
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithEvent(3, InputParameter?.Flat?.TransactionId)
                            .Build());
            }
            else
            {
                TrackState(new DataLayerBuilder()
                               .WithSubsections("traspaso", "3 importe concepto", "", "", "", "")
                               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                               .WithProductName(InputParameter?.Flat?.ProductName)
                               .WithProcessStep("3")
                               .WithProductType("cuentas")
                               .WithProductCode(String.Empty)
                               .WithProcessType("operativa cliente")
                               .WithProcessName(InputParameter?.Flat?.ProcessName)
                               .WithProcessStatus("en curso")
                               .WithTransactionID(InputParameter?.Flat?.TransactionId)
                               .WithEvent(3, InputParameter?.Flat?.TransactionId)
                               .Build());
            }
        }
    }
}
