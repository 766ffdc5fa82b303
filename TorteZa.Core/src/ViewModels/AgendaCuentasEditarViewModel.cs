/*
 * Backs the screen that edits a saved beneficiary account. Initialize loads the country list, then
 * copies the account from InputParameter into bindable properties and validates its IBAN through
 * ITransferenciasManager. Continuar acts as a two-step gate. Any change to the beneficiary name or
 * alias clears it, SiguienteDatosCuentaCommand sets it once those fields pass the validator, and
 * AceptarCommand can run only while it is set. AceptarCommand bundles the edited fields and the
 * untouched account data into AgendaCuentasEditarFirmarViewModelArgs and navigates to
 * AgendaCuentasEditarFirmarViewModel. Setters call RaiseCanExecuteChanged on the commands whose
 * CanExecute reads them, and the lazy command getters create those commands on the first such
 * call.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasEditarViewModel : BaseReturnableWizardViewModel<AgendaCuentasEditarViewModelArgs>
    {
        /// <summary>
        /// Resolved in the constructor. ValidarBeneficiario and ValidarAlias dereference it, so it
        /// must be set before the first name or alias assignment.
        /// </summary>
        private IValidatorService _validatorService;
        /// <summary>
        /// Countries from GetPaises sorted by Nombre. They serve only as the source for the Paises
        /// dictionary.
        /// </summary>
        private IEnumerable<Pais> _paises;

        private String _nombreBeneficiario;
        /// <summary>
        /// Every assignment, including the one in LoadData, clears Continuar, which disables
        /// AceptarCommand until SiguienteDatosCuentaCommand runs again. It then re-validates the
        /// name and refreshes that command's CanExecute.
        /// </summary>
        public String NombreBeneficiario
        {
            get { return _nombreBeneficiario; }
            set
            {
                SetProperty(ref _nombreBeneficiario, value);
                Continuar = false;
                ValidarBeneficiario();
                SiguienteDatosCuentaCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Empty when the name is acceptable. CanExecuteSiguienteDatosCuentaCommand treats any
        /// non-empty text as blocking.
        /// </summary>
        private String _errorValidarBeneficiarioStr;

        public String ErrorValidarBeneficiarioStr
        {
            get { return _errorValidarBeneficiarioStr; }
            set
            {
                SetProperty(ref _errorValidarBeneficiarioStr, value);
            }
        }

        private String _alias = String.Empty;
        /// <summary>
        /// Runs the same reset, validate and refresh sequence as NombreBeneficiario, applied to the
        /// alias.
        /// </summary>
        public String Alias
        {
            get { return _alias; }
            set
            {
                SetProperty(ref _alias, value);
                Continuar = false;
                ValidarAlias();
                SiguienteDatosCuentaCommand.RaiseCanExecuteChanged();
            }
        }

        private String _errorValidarAliasStr = String.Empty;

        public String ErrorValidarAliasStr
        {
            get { return _errorValidarAliasStr; }
            set
            {
                SetProperty(ref _errorValidarAliasStr, value);
            }
        }

        private String _numeroCuenta = String.Empty;
        /// <summary>
        /// AceptarCommand's CanExecute reads only Continuar, and ExecuteAceptarCommand sends
        /// InputParameter.Cuenta.NumeroCuenta rather than this property.
        /// </summary>
        public String NumeroCuenta
        {
            get { return _numeroCuenta; }
            set
            {
                SetProperty(ref _numeroCuenta, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _conIbanSeleccionado;

        /// <summary>
        /// True only when LoadData got an IBAN validation response with IsValid set.
        /// </summary>
        public bool ConIbanSeleccionado
        {
            get { return _conIbanSeleccionado; }
            set
            {
                SetProperty(ref _conIbanSeleccionado, value);
                AceptarCommand.RaiseCanExecuteChanged();

            }
        }

        private bool _datosCuentaExpanded;

        public bool DatosCuentaExpanded
        {
            get { return _datosCuentaExpanded; }
            set
            {
                SetProperty(ref _datosCuentaExpanded, value);
            }
        }

        private bool _mostrarCamposDireccion;

        /// <summary>
        /// True when there was no IBAN to validate or it did not validate. It is the complement of
        /// ConIbanSeleccionado.
        /// </summary>
        public bool MostrarCamposDireccion
        {
            get { return _mostrarCamposDireccion; }
            set
            {
                SetProperty(ref _mostrarCamposDireccion, value);
            }
        }

        private string _domicilio = String.Empty;

        public String Domicilio
        {
            get { return _domicilio; }
            set
            {
                SetProperty(ref _domicilio, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _poblacion = String.Empty;

        public String Poblacion
        {
            get { return _poblacion; }
            set
            {
                SetProperty(ref _poblacion, value);
                AceptarCommand.RaiseCanExecuteChanged();

            }
        }

        private IDictionary<string, string> _Paises;
        /// <summary>
        /// Key is CodigoIso and value is the country name. On Android the first entry is a
        /// placeholder whose key and value are both the localized "Pais" text.
        /// </summary>
        public IDictionary<string, string> Paises
        {
            get { return _Paises; }
            set { SetProperty(ref _Paises, value); }
        }

        private KeyValuePair<string, string>? _paisSeleccionado;
        /// <summary>
        /// Nullable so that no selection can be represented. Each change also notifies
        /// PaisSeleccionadoStr, which has no backing field of its own.
        /// </summary>
        public KeyValuePair<string, string>? PaisSeleccionado
        {
            get { return _paisSeleccionado; }
            set
            {
                SetProperty(ref _paisSeleccionado, value);
                RaisePropertyChanged(nameof(PaisSeleccionadoStr));
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public string PaisSeleccionadoStr
        {
            get
            {
                // When nothing matches, FirstOrDefault on the dictionary returns a pair with null
                // Key and Value, and that pair still HasValue. The Value null check is therefore
                // what sends a failed lookup, such as a stored country name absent from Paises, to
                // the "Seleccionar" text.
                if (PaisSeleccionado.HasValue && PaisSeleccionado.Value.Value != null) return PaisSeleccionado.Value.Value.Trim();
                else return GetLocalizedText("Seleccionar");
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _SeleccionarPaisCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisCommand
        {
            get
            {
                // Created on first access. Executing it with a pair from the list simply assigns
                // PaisSeleccionado, which then refreshes the label and AceptarCommand.
                return _SeleccionarPaisCommand ?? (_SeleccionarPaisCommand =
                new MvxCommand<KeyValuePair<string, string>>((pais) =>
                ExecuteSeleccionarPaisCommand(pais)));
            }
        }

        private void ExecuteSeleccionarPaisCommand(KeyValuePair<string, string> pais)
        {
            PaisSeleccionado = pais;
        }      

        private string _bic;

        public string BIC
        {
            get { return _bic; }
            set { SetProperty(ref _bic, value); }
        }
        /// <summary>
        /// Builds the message by concatenating the shared field label and the shared
        /// invalid-characters text, and clears it when the validator finds nothing.
        /// </summary>
        private void ValidarBeneficiario()
        {
            if (_validatorService.ContieneCaracterInvalido(NombreBeneficiario))
                ErrorValidarBeneficiarioStr = GetLocalizedSharedText("CampoBeneficiario") + GetLocalizedSharedText("CaracteresInvalidos");
            else ErrorValidarBeneficiarioStr = String.Empty;
        }

        private void ValidarAlias()
        {
            if (_validatorService.ContieneCaracterInvalido(Alias))
                ErrorValidarAliasStr = GetLocalizedSharedText("CampoAlias") + GetLocalizedSharedText("CaracteresInvalidos");
            else ErrorValidarAliasStr = String.Empty;
        }

        private IMvxAsyncCommand _siguienteDatosCuentaCommand;

        public IMvxAsyncCommand SiguienteDatosCuentaCommand
        {
            get
            {
                // The CanExecute delegate is re-evaluated whenever the name or alias setters raise
                // RaiseCanExecuteChanged.
                return _siguienteDatosCuentaCommand ?? (_siguienteDatosCuentaCommand =
                    new MvxAsyncCommand(async () => await ExecuteSiguienteDatosCuentaCommand(), () => CanExecuteSiguienteDatosCuentaCommand()));
            }
        }

        /// <summary>
        /// Only collapses the account-data section and opens the gate for AceptarCommand. Nothing
        /// is saved or sent here.
        /// </summary>
        private async Task ExecuteSiguienteDatosCuentaCommand()
        {
            try
            {
                DatosCuentaExpanded = false;
                Continuar = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguienteDatosCuentaCommand()
        {
            // Because && binds tighter than ||, this reads as (name not blank and changed from the
            // original) or (name not blank and alias not blank). With original name "Ana", name
            // "Ana" and alias "" it is false; with alias "Casa" it is true; with name "Ana M" and
            // empty alias it is true. A blank name is always false.
            if ((!String.IsNullOrWhiteSpace(NombreBeneficiario) && InputParameter.Cuenta.NombreBeneficiario != NombreBeneficiario) || 
                !String.IsNullOrWhiteSpace(NombreBeneficiario) && !String.IsNullOrWhiteSpace(Alias)
                )
            {
                // Even when the fields qualify, either validation message being non-empty blocks
                // the step.
                if (string.IsNullOrEmpty(ErrorValidarBeneficiarioStr) && string.IsNullOrEmpty(ErrorValidarAliasStr))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private IMvxAsyncCommand _aceptarCommand;

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _aceptarCommand ?? (_aceptarCommand =
                    new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand()));
            }
        }

        /// <summary>
        /// IsBusy wraps the navigation, and the finally block clears it even when navigation fails.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                // BIC, Alias, Destinatario, Domicilio and the country come from the screen.
                // Account number, IBAN, the IBAN flags, Poblacion, Id and beneficiary type come
                // from InputParameter.Cuenta. CodigoPais and Pais are null when PaisSeleccionado
                // is null or is the empty pair from a failed lookup.
                var viewModelArgs = new AgendaCuentasEditarFirmarViewModelArgs()
                {
                    BIC = BIC,
                    Alias = Alias,
                    CuentaDestino = InputParameter.Cuenta.NumeroCuenta,
                    IBAN = InputParameter.Cuenta.IBAN,
                    CodigoPais = PaisSeleccionado?.Key,
                    Destinatario = NombreBeneficiario,
                    Domicilio = Domicilio,
                    EsIban = InputParameter.Cuenta.EsIban,
                    EsIbanSepa = InputParameter.Cuenta.EsIbanSepa,
                    Pais = PaisSeleccionado?.Value,
                    Poblacion = InputParameter?.Cuenta.Poblacion,
                    Id = InputParameter?.Cuenta.Id ?? 0,
                    TipoBeneficiario = InputParameter.Cuenta.EsCuentaConfianza ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.TipoBeneficiario.CuentaConfianza : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.TipoBeneficiario.Cuenta
                };
                await _navigationService.Navigate<AgendaCuentasEditarFirmarViewModel, AgendaCuentasEditarFirmarViewModelArgs>(viewModelArgs);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Depends only on Continuar, which SiguienteDatosCuentaCommand sets and name or alias
        /// edits clear.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return Continuar;
        }
        private string _ImportanteCuentasConfianza;

        public string ImportanteCuentasConfianza
        {
            get { return _ImportanteCuentasConfianza; }
            set { SetProperty(ref _ImportanteCuentasConfianza, value); }
        }

        private bool _cuentaConfianzaSeleccionado;

        /// <summary>
        /// Setting either type flag to true clears the other, and every assignment disables the
        /// account-data section.
        /// </summary>
        public bool CuentaConfianzaSeleccionado
        {
            get { return _cuentaConfianzaSeleccionado; }
            set { SetProperty(ref _cuentaConfianzaSeleccionado, value);
                DatosCuentaEnabled = false;
                if (value) CuentaSeleccionado = false;
            }
        }

        private bool _cuentaSeleccionado;

        public bool CuentaSeleccionado
        {
            get { return _cuentaSeleccionado; }
            set { SetProperty(ref _cuentaSeleccionado, value); 
                DatosCuentaEnabled = false;
                if (value) CuentaConfianzaSeleccionado = false;
            }
        }
        private string _tipoCuentaSeleccionada;

        public string TipoCuentaSeleccionada
        {
            get { return _tipoCuentaSeleccionada; }
            set { SetProperty(ref _tipoCuentaSeleccionada, value); }
        }

        private bool _tipoCuentaExpanded;

        public bool TipoCuentaExpanded
        {
            get { return _tipoCuentaExpanded; }
            set
            {
                SetProperty(ref _tipoCuentaExpanded, value);
                if (value) DatosCuentaExpanded = false;
            }
        }

        private bool _DatosCuentaEnabled;

        public bool DatosCuentaEnabled
        {
            get { return _DatosCuentaEnabled; }
            set { SetProperty(ref _DatosCuentaEnabled, value); }
        }

        private bool _Continuar;
        /// <summary>
        /// Gate for AceptarCommand. Every assignment refreshes that command.
        /// </summary>
        public bool Continuar
        {
            get { return _Continuar; }
            set
            {
                SetProperty(ref _Continuar, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        /// <summary>
        /// Resolves the validator from the MvvmCross IoC container before any setter can call
        /// ValidarBeneficiario or ValidarAlias.
        /// </summary>
        public AgendaCuentasEditarViewModel()
        {
            _validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
        }

        public override async Task Initialize()
        {
            // Awaited outside the try block, so exceptions from the base initialization are not
            // handled here.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // InitPaises must run first because LoadData looks up the country in Paises. If
                // loading countries failed, Paises is still null, the Where call in LoadData
                // throws, and the catch below handles it.
                await InitPaises();
                await LoadData();
                // Setting this to false does not collapse the account-data section that LoadData
                // just expanded; only true would.
                TipoCuentaExpanded = false;
                // N0 formats the limit with group separators and no decimals in the current
                // culture. For example, 12500 becomes "12,500" under the invariant culture.
                ImportanteCuentasConfianza = String.Format(GetLocalizedText("ImportanteCuentasConfianza"), InputParameter.ImporteLimiteDiarioCuentasConfianza.ToString("N0"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// The IBAN is validated remotely only when present. Without an IBAN, validacion stays
        /// null, which hides the IBAN flag and shows the address fields.
        /// </summary>
        private async Task LoadData()
        {
            var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            ValidarIbanResponse validacion = null;
            if (!string.IsNullOrEmpty(InputParameter?.Cuenta?.IBAN))
                validacion = await transferenciasManager.ValidarIban(InputParameter?.Cuenta?.IBAN);
            // These assignments run the setters, so Continuar ends false and AceptarCommand starts
            // disabled.
            NombreBeneficiario = InputParameter.Cuenta.NombreBeneficiario;
            Alias = InputParameter.Cuenta.Alias;
            NumeroCuenta = InputParameter.Cuenta.NumeroCuenta;
            Domicilio = InputParameter.Cuenta.Domicilio;
            Poblacion = InputParameter.Cuenta.Poblacion;
            // With no stored country, ES is matched by upper-cased, trimmed key. Otherwise the
            // match is by trimmed country name, not by code. Either result replaces the default
            // chosen in InitPaises.
            if (String.IsNullOrEmpty(InputParameter.Cuenta.Pais))
                PaisSeleccionado = Paises.Where(p => p.Key.ToUpper().Trim() == "ES").FirstOrDefault();
            else
                PaisSeleccionado = Paises.Where(p => p.Value.Trim() == InputParameter.Cuenta.Pais.Trim()).FirstOrDefault();
            BIC = InputParameter.Cuenta.Bic;
            ConIbanSeleccionado = validacion != null ? validacion.IsValid : false;
            MostrarCamposDireccion = validacion == null || !validacion.IsValid;
            bool esCuentaConfianza = InputParameter?.Cuenta?.EsCuentaConfianza ?? false;
            TipoCuentaSeleccionada = esCuentaConfianza ? GetLocalizedText("CuentaConfianza") : GetLocalizedText("Cuenta");
            // CuentaSeleccionado is set before CuentaConfianzaSeleccionado so that exactly one
            // flag ends true. When esCuentaConfianza is true, the second setter clears
            // CuentaSeleccionado again.
            CuentaSeleccionado = !esCuentaConfianza;
            CuentaConfianzaSeleccionado = esCuentaConfianza;
            DatosCuentaExpanded = true;
        }

        /// <summary>
        /// Errors go to HandleTalvotixError and are not rethrown, so Initialize still goes on to
        /// LoadData.
        /// </summary>
        private async Task InitPaises()
        {
            try
            {
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                var listadoPaises = await transferenciasManager.GetPaises();
                _paises = listadoPaises.Paises.OrderBy(p => p.Nombre);
                Paises = GetListadoPaises(_paises, GetLocalizedText("Pais"));
                // Exact "ES" key match. Without it, the empty pair from FirstOrDefault is
                // selected.
                PaisSeleccionado = Paises.Where(p => p.Key == "ES").FirstOrDefault();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated CodigoIso, or on one equal to the
        /// Android placeholder text. That ends InitPaises in its catch.
        /// </summary>
        private Dictionary<string, string> GetListadoPaises(IEnumerable<Pais> paises, string defValue)
        {
            Dictionary<string, string> paisDictionary = new Dictionary<string, string>();
            if (App.IsAndroid())
            {
                paisDictionary.Add(defValue, defValue);
            }
            foreach (Pais pais in paises)
            {
                paisDictionary.Add(pais.CodigoIso, pais.Nombre);
            }
            return paisDictionary;
        }
    }
}
