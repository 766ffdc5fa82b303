/*
 * A wizard step for adding a new account to the user's account agenda. On start it loads the
 * country list and works out a daily-limit notice for trusted accounts. The user then picks an
 * account type, normal or trusted, and fills in the beneficiary and account data in one of two
 * modes: with an IBAN, or with an account number plus a BIC. ValidarCommand checks for duplicates
 * against the existing agenda and calls the remote validators; a success sets DatosValidados.
 * Editing any relevant field clears DatosValidados, and AceptarCommand can run only while it is
 * set. AceptarCommand sends the collected data to the signing step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaViewModel : BaseReturnableWizardViewModel<AgendaCuentasNuevaEntradaViewModelArgs>
    {
        private IValidatorService _validatorService;
        private ITransferenciasManager _transferenciasManager;
        /// <summary>
        /// Countries sorted by name from the GetPaises response. OrderBy is deferred, so the
        /// sorting runs when GetListadoPaises enumerates it.
        /// </summary>
        private IEnumerable<Pais> todospaises;
        /// <summary>
        /// This flag and _cuentaSeleccionado are kept mutually exclusive by their property setters.
        /// SiguienteTipoCuentaCommand can run only while one of them is true.
        /// </summary>
        private bool _cuentaConfianzaSeleccionado;
        private bool _cuentaSeleccionado;
        private string _tipoCuentaSeleccionada;
        private bool _tipoCuentaExpanded;
        private IMvxCommand _SeleccionarCuentaCommand;
        private IMvxCommand _SeleccionarCuentaConfianzaCommand;
        private IMvxAsyncCommand _siguienteTipoCuentaCommand;
        private bool _tabsVisibles;
        private bool _datosCuentaEnabled;
        private bool _datosCuentaExpanded;
        private bool _conIbanSeleccionado;
        private bool _sinIbanSeleccionado;
        private IMvxCommand _seleccionarConIbanCommand;
        private IMvxCommand _seleccionarSinIbanCommand;
        private string _errorValidarBeneficiarioStr;
        /// <summary>
        /// Maps country ISO code to country name for the country picker. On Android the first entry
        /// added is a placeholder.
        /// </summary>
        private IDictionary<string, string> _Paises;
        private KeyValuePair<string, string>? _paisSeleccionado;
        private IMvxCommand<KeyValuePair<string, string>> _SeleccionarPaisCommand;
        private string _importanteCuentasConfianza;
        /// <summary>
        /// Gate for AceptarCommand. Set only by ExecuteValidarCommand, and reset to false by every
        /// setter of an input that feeds validation.
        /// </summary>
        private bool _datosValidados;
        private IMvxAsyncCommand _aceptarCommand;
        private IMvxAsyncCommand _validarCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        private string _nombreBeneficiario = string.Empty;
        private string _alias = string.Empty;
        private string _errorValidarAliasStr = string.Empty;
        private string _domicilio = string.Empty;
        private string _poblacion = string.Empty;
        private string _numeroCuenta = string.Empty;
        private string _errorValidarNumeroCuenta = string.Empty;
        private string _iban = string.Empty;
        private string _errorValidarIBAN = string.Empty;
        private string _bic = string.Empty;
        private string _datosBIC = string.Empty;
        private string _errorValidarBIC = string.Empty;
        /// <summary>
        /// Both services are resolved from the MvvmCross IoC container at construction, so they
        /// must be registered before this view model is created.
        /// </summary>
        public AgendaCuentasNuevaEntradaViewModel()
        {
            _validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
            _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
        }

        public override async Task Initialize()
        {
            try
            {
                // The base initialization runs before IsBusy is raised. Any failure in it, or in
                // the steps below, goes to the same error handler, and IsBusy is still cleared in
                // the finally block.
                await base.Initialize();
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Loading the countries also selects the with-IBAN mode by default, through
                // SeleccionarConIbanCommand.
                await InitPaises();
                // Setting this to true also collapses the account data section through the
                // TipoCuentaExpanded setter.
                TipoCuentaExpanded = true;
                // "N0" formats the limit with group separators and no decimals, for example 3000
                // becomes "3,000" under an English culture. If InputParameter is null, the
                // argument is null and string.Format inserts an empty string.
                ImportanteCuentasConfianza = string.Format(GetLocalizedText("ImportanteCuentasConfianza"), InputParameter?.ImporteLimiteDiarioCuentasConfianza.ToString("N0"));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e,true);
            }
            finally
            {
                IsBusy = false;
            }

            
        }

        /// <summary>
        /// Failures here are handled locally, so Initialize goes on to set the expanded state and
        /// the notice even if the countries could not be loaded.
        /// </summary>
        private async Task InitPaises()
        {
            try
            {
                var response = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().GetPaises();
                todospaises = response.Paises.OrderBy(p => p.Nombre);
                Paises = GetListadoPaises(todospaises, GetLocalizedText("Pais"));
                // Runs the command so that ConIbanSeleccionado is true and SinIbanSeleccionado is
                // false. Both setters also reset DatosValidados.
                SeleccionarConIbanCommand.Execute();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Builds an insertion-ordered map of country code to name. Dictionary.Add throws
        /// ArgumentException on a repeated key, for example two countries with the same CodigoIso.
        /// InitPaises catches that.
        /// </summary>
        private Dictionary<string,string> GetListadoPaises(IEnumerable<Pais> paises, string defValue)
        {
            var list = new Dictionary<string, string>();
            // On Android the localized "Pais" text is added first, as both key and value, before
            // the real countries.
            if (App.IsAndroid())
            {
                list.Add(defValue, defValue);
            }
            foreach (var pais in paises)
            {
                list.Add(pais.CodigoIso, pais.Nombre);
            }

            return list;
        }

        #region Tipo de cuenta
        /// <summary>
        /// Every set, even to the same value, re-evaluates SiguienteTipoCuentaCommand and disables
        /// the data section. The user must therefore press "next" again after changing the type.
        /// </summary>
        public bool CuentaConfianzaSeleccionado
        {
            get => _cuentaConfianzaSeleccionado;
            set
            {
                SetProperty(ref _cuentaConfianzaSeleccionado, value, nameof(CuentaConfianzaSeleccionado));
                SiguienteTipoCuentaCommand.RaiseCanExecuteChanged();
                DatosCuentaEnabled = false;

                // Clearing the other flag calls its setter with false. That setter does not set
                // this one back, so there is no loop.
                if (value)
                {
                    CuentaSeleccionado = false;
                }
            }
        }

        /// <summary>
        /// Mirrors CuentaConfianzaSeleccionado: selecting a normal account clears the trusted flag
        /// and disables the data section until "next" is pressed.
        /// </summary>
        public bool CuentaSeleccionado
        {
            get => _cuentaSeleccionado;
            set
            {
                SetProperty(ref _cuentaSeleccionado, value, nameof(CuentaSeleccionado));
                DatosCuentaEnabled = false;
                SiguienteTipoCuentaCommand.RaiseCanExecuteChanged();
                if (value)
                {
                    CuentaConfianzaSeleccionado = false;
                }
            }
        }

        public string TipoCuentaSeleccionada
        {
            get => _tipoCuentaSeleccionada;
            set => SetProperty(ref _tipoCuentaSeleccionada, value, nameof(TipoCuentaSeleccionada));
        }

        /// <summary>
        /// Together with DatosCuentaExpanded this works like an accordion: expanding one section
        /// collapses the other. Collapsing does not expand anything.
        /// </summary>
        public bool TipoCuentaExpanded
        {
            get => _tipoCuentaExpanded;
            set
            {
                SetProperty(ref _tipoCuentaExpanded, value, nameof(TipoCuentaExpanded));
                if (value)
                    DatosCuentaExpanded = false;
            }
        }

        public IMvxCommand SeleccionarCuentaCommand
        {
            get
            {
                _SeleccionarCuentaCommand = _SeleccionarCuentaCommand ?? new MvxCommand(ExecuteSeleccionarCuentaCommand);
                return _SeleccionarCuentaCommand;
            }
        }

        private void ExecuteSeleccionarCuentaCommand()
        {
            CuentaSeleccionado = true;
        }

        public IMvxCommand SeleccionarCuentaConfianzaCommand
        {
            get
            {
                _SeleccionarCuentaConfianzaCommand = _SeleccionarCuentaConfianzaCommand ?? new MvxCommand(ExecuteSeleccionarCuentaConfianzaCommand);
                return _SeleccionarCuentaConfianzaCommand;
            }
        }

        private void ExecuteSeleccionarCuentaConfianzaCommand()
        {
            CuentaConfianzaSeleccionado = true;
        }

        public IMvxAsyncCommand SiguienteTipoCuentaCommand
        {
            get
            {
                _siguienteTipoCuentaCommand = _siguienteTipoCuentaCommand ?? new MvxAsyncCommand(ExecuteSiguienteTipoCuentaCommand, CanExecuteSiguienteTipoCuentaCommand);
                return _siguienteTipoCuentaCommand;
            }
        }

        /// <summary>
        /// Confirms the chosen account type. It labels the choice, opens and enables the data
        /// section in with-IBAN mode, and hides the mode tabs for trusted accounts.
        /// </summary>
        private async Task ExecuteSiguienteTipoCuentaCommand()
        {
            try
            {
                TipoCuentaSeleccionada = CuentaConfianzaSeleccionado ? GetLocalizedText("CuentaConfianza") : GetLocalizedText("Cuenta");

                // Chained assignments run right to left: ConIbanSeleccionado, then
                // DatosCuentaExpanded (which collapses the type section), then DatosCuentaEnabled,
                // all set to true.
                DatosCuentaEnabled = DatosCuentaExpanded = ConIbanSeleccionado = true;
                SinIbanSeleccionado = false;
                // A trusted account offers no without-IBAN tab, so it can only be entered with an
                // IBAN.
                TabsVisibles = !CuentaConfianzaSeleccionado;

                // Prefixes "ES" when the text does not contain it anywhere. For example, an empty
                // IBAN becomes "ES", "1234" becomes "ES1234", and "ES1234" is left unchanged. The
                // IBAN setter then resets the validation state.
                if (CuentaConfianzaSeleccionado && !IBAN.Contains("ES"))
                {
                    IBAN = "ES" + IBAN;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        /// <summary>
        /// Re-evaluated whenever either account-type flag is set.
        /// </summary>
        private bool CanExecuteSiguienteTipoCuentaCommand()
        {
            return CuentaConfianzaSeleccionado || CuentaSeleccionado;
        }

        public bool TabsVisibles
        {
            get => _tabsVisibles;
            set => SetProperty(ref _tabsVisibles, value, nameof(TabsVisibles));
        }

        #endregion
        #region Datos para la transferencia

        public bool DatosCuentaEnabled
        {
            get => _datosCuentaEnabled;
            set => SetProperty(ref _datosCuentaEnabled, value, nameof(DatosCuentaEnabled));
        }

        /// <summary>
        /// Setting this to true collapses the type section. ExecuteValidarCommand sets it to false
        /// after a successful validation.
        /// </summary>
        public bool DatosCuentaExpanded
        {
            get => _datosCuentaExpanded;
            set
            {
                SetProperty(ref _datosCuentaExpanded, value, nameof(DatosCuentaExpanded));
                if (value)
                    TipoCuentaExpanded = false;
            }
        }

        /// <summary>
        /// Every mode change invalidates earlier validation, because the two modes validate
        /// different fields.
        /// </summary>
        public bool ConIbanSeleccionado
        {
            get => _conIbanSeleccionado;
            set
            {
                SetProperty(ref _conIbanSeleccionado, value, nameof(ConIbanSeleccionado));
                DatosValidados = false;
            }
        }

        public bool SinIbanSeleccionado
        {
            get => _sinIbanSeleccionado;
            set
            {
                SetProperty(ref _sinIbanSeleccionado, value, nameof(SinIbanSeleccionado));
                DatosValidados = false;
            }
        }

        public IMvxCommand SeleccionarConIbanCommand
        {
            get
            {
                _seleccionarConIbanCommand = _seleccionarConIbanCommand ?? new MvxCommand(ExecuteSeleccionarConIbanCommand);
                return _seleccionarConIbanCommand;
            }
        }

        /// <summary>
        /// Setting both flags in turn keeps them exclusive. Each setter resets DatosValidados.
        /// </summary>
        private void ExecuteSeleccionarConIbanCommand()
        {
            ConIbanSeleccionado = true;
            SinIbanSeleccionado = false;
        }

        public IMvxCommand SeleccionarSinIbanCommand
        {
            get
            {
                _seleccionarSinIbanCommand = _seleccionarSinIbanCommand ?? new MvxCommand(ExecuteSeleccionarSinIbanCommand);
                return _seleccionarSinIbanCommand;
            }
        }

        private void ExecuteSeleccionarSinIbanCommand()
        {
            ConIbanSeleccionado = false;
            SinIbanSeleccionado = true;
        }

        /// <summary>
        /// The NombreBeneficiario setter does not raise ValidarCommand's CanExecuteChanged itself.
        /// It relies on the DatosValidados setter, which raises it for both commands.
        /// </summary>
        public string NombreBeneficiario
        {
            get => _nombreBeneficiario;
            set
            {
                SetProperty(ref _nombreBeneficiario, value, nameof(NombreBeneficiario));
                DatosValidados = false;
            }
        }

        public string ErrorValidarBeneficiarioStr
        {
            get => _errorValidarBeneficiarioStr;
            set => SetProperty(ref _errorValidarBeneficiarioStr, value, nameof(ErrorValidarBeneficiarioStr));
        }

        public string Alias
        {
            get => _alias;
            set
            {
                SetProperty(ref _alias, value, nameof(Alias));
                DatosValidados = false;
            }

        }

        public string ErrorValidarAliasStr
        {
            get => _errorValidarAliasStr;
            set => SetProperty(ref _errorValidarAliasStr, value, nameof(ErrorValidarAliasStr));
        }

        public string Domicilio
        {
            get => _domicilio;
            set
            {
                SetProperty(ref _domicilio, value, nameof(Domicilio));
                DatosValidados = false;
            }
        }

        public IDictionary<string, string> Paises
        {
            get => _Paises;
            set => SetProperty(ref _Paises, value, nameof(Paises));
        }

        /// <summary>
        /// Raises PaisSeleccionadoStr as well, because that property is computed from this one and
        /// has no backing field.
        /// </summary>
        public KeyValuePair<string, string>? PaisSeleccionado
        {
            get => _paisSeleccionado;
            set
            {
                SetProperty(ref _paisSeleccionado, value, nameof(PaisSeleccionado));
                RaisePropertyChanged(nameof(PaisSeleccionadoStr));
                DatosValidados = false;
            }

        }

        /// <summary>
        /// Shows the trimmed country name. With no selection it shows the localized "Seleccionar"
        /// prompt.
        /// </summary>
        public string PaisSeleccionadoStr => PaisSeleccionado.HasValue ? PaisSeleccionado.Value.Value.Trim() : GetLocalizedText("Seleccionar");

        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisCommand
        {
            get
            {
                _SeleccionarPaisCommand = _SeleccionarPaisCommand ?? new MvxCommand<KeyValuePair<string, string>>(ExecuteSeleccionarPaisCommand);
                return _SeleccionarPaisCommand;
            }
        }

        private void ExecuteSeleccionarPaisCommand(KeyValuePair<string, string> pais)
        {
            PaisSeleccionado = pais;
        }

        public string Poblacion
        {
            get => _poblacion;
            set
            {
                SetProperty(ref _poblacion, value, nameof(Poblacion));
                DatosValidados = false;
            }
        }

        /// <summary>
        /// Besides invalidating the data, this clears any earlier account-number error so that the
        /// user no longer sees a stale message while typing.
        /// </summary>
        public string NumeroCuenta
        {
            get => _numeroCuenta;
            set
            {
                SetProperty(ref _numeroCuenta, value, nameof(NumeroCuenta));
                DatosValidados = false;
                ErrorValidarNumeroCuenta = string.Empty;
                ValidarCommand.RaiseCanExecuteChanged();
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        public string ErrorValidarNumeroCuenta
        {
            get => _errorValidarNumeroCuenta;
            set => SetProperty(ref _errorValidarNumeroCuenta, value, nameof(ErrorValidarNumeroCuenta));
        }

        /// <summary>
        /// Also written by ExecuteSiguienteTipoCuentaCommand when it adds the "ES" prefix. That
        /// write runs the same resets.
        /// </summary>
        public string IBAN
        {
            get => _iban;
            set
            {
                SetProperty(ref _iban, value, nameof(IBAN));
                DatosValidados = false;
                ErrorValidarIBAN = string.Empty;
                ValidarCommand.RaiseCanExecuteChanged();
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public string ErrorValidarIBAN
        {
            get => _errorValidarIBAN;
            set => SetProperty(ref _errorValidarIBAN, value, nameof(ErrorValidarIBAN));
        }

        public string ImportanteCuentasConfianza
        {
            get => _importanteCuentasConfianza;
            set => SetProperty(ref _importanteCuentasConfianza, value, nameof(ImportanteCuentasConfianza));
        }

        /// <summary>
        /// Clearing DatosBIC removes the bank details shown for a previously validated BIC.
        /// </summary>
        public string BIC
        {
            get => _bic;
            set
            {
                SetProperty(ref _bic, value, nameof(BIC));
                DatosValidados = false;

                ErrorValidarBIC = string.Empty;
                DatosBIC = string.Empty;
                ValidarCommand.RaiseCanExecuteChanged();
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public string DatosBIC
        {
            get => _datosBIC;
            set => SetProperty(ref _datosBIC, value, nameof(DatosBIC));
        }

        public string ErrorValidarBIC
        {
            get => _errorValidarBIC;
            set => SetProperty(ref _errorValidarBIC, value, nameof(ErrorValidarBIC));
        }

        /// <summary>
        /// Raises CanExecuteChanged on both commands on every set, so the buttons follow both the
        /// validation result and each field edit.
        /// </summary>
        public bool DatosValidados
        {
            get => _datosValidados;
            set
            {
                SetProperty(ref _datosValidados, value, nameof(DatosValidados));
                ValidarCommand.RaiseCanExecuteChanged();
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Written only by ExecuteValidarCommand: it is true only after an IBAN validation that
        /// reports SEPA, and false in account-number mode.
        /// </summary>
        public bool EsIbanSepa { get; set; }
        #endregion

        #region Commands
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                _aceptarCommand = _aceptarCommand ?? new MvxAsyncCommand(ExecuteAceptarCommand, CanExecuteAceptarCommand);
                return _aceptarCommand;
            }
        }

        /// <summary>
        /// Builds the signing-step arguments from the current fields and navigates there. IsBusy
        /// stays set while navigation runs.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                // Spaces are stripped from NumeroCuenta and IBAN only. BIC and the other fields
                // are passed as entered.
                var transferencia = new AgendaCuentasNuevaEntradaFirmarViewModelArgs()
                {
                    NombreBeneficiario = NombreBeneficiario,
                    Alias = Alias,
                    Domicilio = Domicilio,
                    PaisSeleccionado = PaisSeleccionado,
                    Poblacion = Poblacion,
                    NumeroCuenta = NumeroCuenta?.Replace(" ", ""),
                    IBAN = IBAN?.Replace(" ", ""),
                    EsIban = ConIbanSeleccionado,
                    EsIbanSepa = EsIbanSepa,
                    BIC = BIC,
                    EsCuentaConfianza = CuentaConfianzaSeleccionado
                };

                // The caller gets no result from this step here. Errors from navigation go to the
                // shared error handler.
                await _navigationService.Navigate<AgendaCuentasNuevaEntradaFirmarViewModel, AgendaCuentasNuevaEntradaFirmarViewModelArgs>(transferencia);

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
        /// There is no other check, so anything that leaves DatosValidados true keeps Aceptar
        /// enabled.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return DatosValidados;
        }

        public IMvxAsyncCommand ValidarCommand
        {
            get
            {
                _validarCommand = _validarCommand ?? new MvxAsyncCommand(ExecuteValidarCommand, CanExecuteValidarCommand);
                return _validarCommand;
            }
        }

        /// <summary>
        /// Validates step by step and stops at the first failure. Each failure sets only its own
        /// error text. On an early return, DatosCuentaExpanded is left as it was.
        /// </summary>
        private async Task ExecuteValidarCommand()
        {
            IsBusy = true;
            try
            {
                // Clearing all error texts first means that only the errors from this run stay
                // visible.
                ErrorValidarAliasStr = string.Empty;
                ErrorValidarBeneficiarioStr = string.Empty;
                ErrorValidarIBAN = string.Empty;
                ErrorValidarNumeroCuenta = string.Empty;
                ErrorValidarBIC = string.Empty;

                // The alias is checked before the beneficiary name, so at most one of those two
                // errors shows at a time.
                if (AliasContieneCaracterInvalido())
                {
                    ErrorValidarAliasStr = GetLocalizedSharedText("CampoAlias") + GetLocalizedSharedText("CaracteresInvalidos");
                    return;
                }

                if (BeneficiarioContieneCaracterInvalido())
                {
                    ErrorValidarBeneficiarioStr = GetLocalizedSharedText("CampoBeneficiario") + GetLocalizedSharedText("CaracteresInvalidos");
                    return;
                }

                // With-IBAN mode checks only the IBAN beyond the name. Address, town and country
                // are not required here, unlike in account-number mode.
                if (ConIbanSeleccionado)
                {
                    if (!String.IsNullOrEmpty(IBAN))
                    {
                        // The duplicate check compares the IBAN with spaces removed against the
                        // agenda entries. For example, "ES12 3456" is checked as "ES123456".
                        if (!ValidarDuplicado(IBAN.Replace(" ", "")))
                        {
                            ErrorValidarIBAN = GetLocalizedText("CuentaDuplicada");
                            return;
                        }
                        // The remote validator receives the IBAN as typed, spaces included.
                        var respIban = await _transferenciasManager.ValidarIban(IBAN);
                        if (!respIban.IsValid)
                        {
                            ErrorValidarIBAN = GetLocalizedText("ErrorValidarIBAN");
                            return;
                        }
                        else
                        {
                            // respIban.IsValid is already known to be true in this branch, so
                            // EsIbanSepa equals IsSepa.
                            EsIbanSepa = respIban.IsValid && respIban.IsSepa;
                            DatosValidados = respIban.IsValid;
                        }
                    }
                    else
                    {
                        // This branch is reached when the IBAN is empty. CanExecuteValidarCommand
                        // normally blocks an empty IBAN in this mode.
                        DatosValidados = false;
                    }
                }
                else
                {
                    // Account-number mode has no SEPA flag, so a value left from an earlier IBAN
                    // validation is cleared.
                    EsIbanSepa = false;
                    // A null NumeroCuenta stays null after ?.Replace. It is then compared as null
                    // against the agenda entries.
                    if (!ValidarDuplicado(NumeroCuenta?.Replace(" ", "")))
                    {
                        ErrorValidarNumeroCuenta = GetLocalizedText("CuentaDuplicada");
                        return;
                    }
                    // The account number is sent to the remote validator as typed, without
                    // stripping spaces.
                    var responseValidarCuenta = await _transferenciasManager.ValidarCuenta(NumeroCuenta);
                    if (!responseValidarCuenta.Valido)
                    {
                        ErrorValidarNumeroCuenta = GetLocalizedText("ErrorValidarNumeroCuenta");
                        return;
                    }
                    // The BIC is validated only after the account number has passed.
                    var respBic = await _transferenciasManager.ValidarBic(BIC);
                    if (respBic.InformacionNoEncontrada)
                    {
                        ErrorValidarBIC = GetLocalizedText("ErrorValidarBIC");
                        return;
                    }

                    // Fills the bank details shown to the user. A later edit to BIC clears them
                    // again.
                    DatosBIC = RellenarDatosBIC(respBic);

                    // Requires the address fields as well as the remote results. The remote checks
                    // already passed to reach this line, so missing Domicilio, country or
                    // Poblacion can leave the data unvalidated without any error text.
                    DatosValidados = !string.IsNullOrEmpty(Domicilio) &&
                        PaisSeleccionado.HasValue &&
                        !string.IsNullOrEmpty(Poblacion) &&
                        !string.IsNullOrEmpty(NumeroCuenta) &&
                        !string.IsNullOrEmpty(BIC) &&
                        responseValidarCuenta.Valido &&
                        !respBic.InformacionNoEncontrada;

                }

                // On success the data section collapses. Otherwise it stays open, and opening it
                // collapses the type section.
                DatosCuentaExpanded = !DatosValidados;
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
        /// Mirrors the required fields of each mode. It is re-evaluated whenever NumeroCuenta,
        /// IBAN, BIC or DatosValidados is set.
        /// </summary>
        private bool CanExecuteValidarCommand()
        {
           if (ConIbanSeleccionado)
            {
                return !string.IsNullOrEmpty(IBAN) && !string.IsNullOrEmpty(NombreBeneficiario);
            }
            else
            {
                return !string.IsNullOrEmpty(NumeroCuenta) && !string.IsNullOrEmpty(NombreBeneficiario) && !string.IsNullOrEmpty(BIC);
            }
        }

        #endregion

        /// <summary>
        /// The character rules belong to IValidatorService. This only applies them to the
        /// beneficiary name.
        /// </summary>
        private bool BeneficiarioContieneCaracterInvalido()
        {
            return _validatorService.ContieneCaracterInvalido(NombreBeneficiario);
        }

        private bool AliasContieneCaracterInvalido()
        {
            return _validatorService.ContieneCaracterInvalido(Alias);
        }

        /// <summary>
        /// Returns display markup with the bank name in bold and one line each for city, branch and
        /// country. For example, bank "B", city "C", branch "S" and country "P" give
        /// "&lt;b&gt;B&lt;/b&gt;&lt;br&gt;C&lt;br&gt;S&lt;br&gt;P".
        /// </summary>
        private string RellenarDatosBIC(ValidarBicCuentaResponse respBic)
        {
            if (respBic.InformacionNoEncontrada)
                return string.Empty;
            return $"<b>{respBic.Banco}</b><br>{respBic.Ciudad}<br>{respBic.Sucursal}<br>{respBic.Pais}";
        }

        /// <summary>
        /// Returns true when the number is new: no agenda entry has a NumeroCuenta exactly equal to
        /// it. The comparison is ordinal and case-sensitive, and the stored entries are used as
        /// they are.
        /// </summary>
        private bool ValidarDuplicado(string numero)
        {
            return InputParameter.AgendaCuentas.Where(c => c.NumeroCuenta == numero).FirstOrDefault() == null;
        }
    }
}
