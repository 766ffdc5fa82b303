/*
 * Runs a wizard that requests an account certificate. The user picks an account, a certificate
 * type, a language and, for balance certificates, a date, then a charge account; a preview request
 * is then sent and the detail screen opens. Initialize loads the eligible accounts and the
 * certificate types in parallel. Each step's command updates the selection, clears any state that
 * depends on it and raises CanExecuteChanged, so later steps and ContinuarCommand stay disabled
 * until every earlier step is valid again. The four Expanded flags work as an accordion, and
 * selecting an account, charge account, certificate type or language sends an analytics state
 * built from the tracking context in _flat.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Vista del wizard para la solicitud de un certificado de cuenta; pis 1236488
    /// </summary>
    public class NuevoCertificadoCuentaViewModel : BaseReturnableWizardViewModel<NuevoCertificadoCuentaViewModelArgs>
    {
        #region Constructor

        /// <summary>
        /// Does nothing; all setup, including loading data and building _flat, happens in
        /// Initialize.
        /// </summary>
        public NuevoCertificadoCuentaViewModel()
        {

        }

        #endregion

        #region Read-only abstract properties

        protected override bool IsNonReturnableCheckpoint { get => false; }

        #endregion

        #region Read-only virtual properties

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region Read / Write private properties

        /// <summary>
        /// Holds the tracking context that every analytics call reads its transaction id and
        /// process origin from. It stays null until Initialize sets it, which is why each tracking
        /// method reads it with the null-conditional operator.
        /// </summary>
        private PropiedadesFlat _flat;

        #endregion

        #region Overrided methods

        /// <summary>
        /// Loads eligible accounts and certificate types in parallel. It closes the wizard when
        /// there is no eligible account. Any exception goes to HandleTalvotixError, and IsBusy is
        /// cleared in every case.
        /// </summary>
        public async override Task Initialize()
        {
            // The base initialization runs before the busy flag is set and outside the try, so an
            // exception thrown there does not reach HandleTalvotixError below.
            await base.Initialize();

            try
            {
                IsBusy = true;
                
                Title = GetLocalizedText(nameof(Title));

                // When the caller passes no tracking context, a default one is built with only
                // ProcessOrigin set, so TransactionId is null in every tracking call for that
                // session.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

                //Cargamos en paralelo las cuentas y los tipos de certificados
                var cuentasTask = LoadCuentas();
                // Both loads start before either one is awaited. LoadCuentas can run the
                // account-selection commands itself, so that work may finish while the certificate
                // types are still loading.
                var tiposCertificadosTask = LoadTiposCertificados();
                await Task.WhenAll(cuentasTask, tiposCertificadosTask);

                // Cuentas stays null when the user has no accounts or when none of them has
                // permission, because LoadCuentas only assigns it when the permission call returns
                // at least one IBAN. In both cases the wizard shows the alert and closes itself.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    return;
                }
            }
            catch (Exception ex)
            {
                // The second argument is passed only here; the command handlers later in the class
                // call HandleTalvotixError with the exception alone.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Private methods submit

        /// <summary>
        /// Método para cargar las cuentas (tanto las consultables como las de cargo)
        /// </summary>
        /// <returns></returns>
        private async Task LoadCuentas()
        {
            // Managers are resolved from the MvvmCross container on every call instead of being
            // injected, so each load gets whatever instance is registered at that moment.
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _certificadosCuentaManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();

            var cuentasResultado = await _cuentasManager.GetMisCuentas();
            if (cuentasResultado != null && cuentasResultado.Any())
            {
                // The permission service receives the IBAN of every account returned by
                // GetMisCuentas, and its answer is a subset of those IBANs.
                var _request = new ObtenerCuentasConPermisoRequest()
                {
                    Cuentas = cuentasResultado.Select(c => c.Iban).ToList()
                };
                var _response = await _certificadosCuentaManager.ObtenerCuentasConPermiso(_request);
                var cuentasConPermiso = _response?.Cuentas;
                if (cuentasConPermiso != null && cuentasConPermiso.Any())
                {
                    // An account is offered only if it is marked as consultable and its IBAN is in
                    // the permission list. For example, with accounts A (consultable, permitted),
                    // B (consultable, not permitted) and C (not consultable, permitted), only A is
                    // kept.
                    Cuentas = _cuentasManager.MappingCuentas(
                    cuentasResultado
                    .Where(c => c.EsConsultable && cuentasConPermiso.Contains(c.Iban))
                    .ToList());
                }
                // Charge accounts are mapped from the full result and do not use the permission
                // filter, so an account can appear as a charge account even when it cannot be
                // certified.
                CuentasCargo = _cuentasManager.MappingCuentasCorrientesSinMeta(cuentasResultado.ToList());
            }
            // Exactly one eligible account is selected and validated at once, which skips the
            // first step and opens the certificate section. This case takes precedence over any
            // IBAN passed in the input.
            if (Cuentas?.Count == 1)
            {
                await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                await SiguienteCuentaCommand.ExecuteAsync();
            }
            else if (!string.IsNullOrEmpty(InputParameter?.IbanCuentaSeleccionada))
            {
                // The preselected IBAN only counts if it matches an eligible account. When there
                // is no match, neither branch expands a section and the account list stays
                // collapsed.
                var cuentaSel = Cuentas?.Where(c => c.Iban == InputParameter.IbanCuentaSeleccionada).FirstOrDefault();
                if (cuentaSel != null)
                {                    
                    await SeleccionarCuentaCommand.ExecuteAsync(cuentaSel);
                    await SiguienteCuentaCommand.ExecuteAsync();
                }
            }            
            else
            {
                // Reached only when there are zero or several accounts and no IBAN was given.
                // Expanding the account section also collapses the other three sections.
                CuentasExpanded = true;
            }
        }

        /// <summary>
        /// Metodo que recupera los tipos de certificado y completa la propiedad TiposCertificados
        /// </summary>
        /// <returns>void</returns>
        private async Task LoadTiposCertificados()
        {
            // Both the service response and its type list may be null. Each of these cases reaches
            // the mapping step as null and produces an empty list.
            var response = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerTiposCertificadoCuenta();

            IEnumerable<TipoDeCertificado> _tiposCertificado = response?.TiposCertificado;

            //Si eres PAT no se retorna el código 3 (multifirma) (eso lo retorna WS)
            if (App.Usuario.TipoUsuario != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PatrimoniosMonetariosBancaMovil)
            {
                // Code 3 is removed for every login type except PatrimoniosMonetariosBancaMovil.
                // The Where call is deferred and is only evaluated when MappingTiposCertificados
                // enumerates it.
                _tiposCertificado = _tiposCertificado?.Where(t => t.Codigo != 3);
            }

            // TiposCertificados is always assigned a list, possibly empty, and never null.
            TiposCertificados = MappingTiposCertificados(_tiposCertificado);
        }

        /// <summary>
        /// Método que mapea los tipos de certificados a una lista de tipos de certificados
        /// </summary>
        /// <param name="tiposCertificado"></param>
        /// <returns></returns>
        private List<TipoCertificadoCuentaItemViewModel> MappingTiposCertificados(IEnumerable<TipoDeCertificado> tiposCertificado)
        {
            // Returns an empty list for null or empty input, so callers can bind it directly.
            var tiposCertificadoCuentaItemViewModel = new List<TipoCertificadoCuentaItemViewModel>();
            if (tiposCertificado != null && tiposCertificado.Any())
            {
                foreach (var tipo in tiposCertificado)
                {

                    // Each certificate type gets its own language list, and that list becomes
                    // Idiomas when the type is selected.
                    var idiomas = new List<IdiomaItemViewModel>();
                   
                    // On Android a placeholder with code "-1" is inserted first. The CanExecute
                    // checks for the data step and Continuar treat that code as no selection.
                    if (App.IsAndroid())
                    {
                        idiomas.Add(new IdiomaItemViewModel { Codigo = "-1", Descripcion = GetLocalizedText("IdiomaHint") });
                    }

                    // Service languages follow the placeholder in service order, and a null
                    // Idiomas list adds nothing. For example, on Android a type with two languages
                    // gives three items with the placeholder at index 0, and on other platforms it
                    // gives two.
                    idiomas.AddRange(tipo.Idiomas?.ToList()?.Select(i=> new IdiomaItemViewModel(i))?.ToList() ?? new List<IdiomaItemViewModel>());

                    var tipoItem = new TipoCertificadoCuentaItemViewModel
                    {
                        Codigo = tipo.Codigo,
                        Descripcion = tipo.Descripcion,
                        Idiomas = idiomas
                    };

                    tiposCertificadoCuentaItemViewModel.Add(tipoItem);
                }
            }
            return tiposCertificadoCuentaItemViewModel;
        }

        #endregion

        #region Read / Write public properties

        private List<CuentaItemViewModel> cuentas;
        /// <summary>
        /// Holds only permitted, consultable accounts; it stays null when LoadCuentas finds none.
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { SetProperty(ref cuentas, value); }
        }

        private CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set 
            {
                // Both the next-step command and Continuar depend on this value, so both
                // re-evaluate whenever it changes.
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // The command is created on first access and then reused. Because property setters
                // raise CanExecuteChanged on it, the command may be created from a setter before
                // any view binds to it.
                _seleccionarCuentaCommand = _seleccionarCuentaCommand ?? new MvxAsyncCommand<CuentaItemViewModel>(
                    async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                    (cuenta) => CanExecuteSeleccionarCuentaCommand(),
                    allowConcurrentExecutions: false);
                return _seleccionarCuentaCommand;
            }
        }
        /// <summary>
        /// Método para seleccionar la cuenta y las operaciones asociadas
        /// </summary>
        /// <param name="cuenta"></param>
        /// <returns></returns>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // The comparison is by reference, so tapping the account that is already selected
                // does nothing and keeps its validation.
                if (cuentaSeleccionada != cuenta)
                {
                    IsBusy = true;
                    // Only one account carries IsSelected at a time: every flag is cleared before
                    // the chosen account is marked.
                    foreach (var _cuenta in Cuentas)
                    {
                        _cuenta.IsSelected = false;
                    }
                    cuenta.IsSelected = true;
                    CuentaSeleccionada = cuenta;
                    // A newly chosen account must go through SiguienteCuentaCommand again, which
                    // fetches its BIC and opening date, before Continuar can be enabled. The
                    // certificate type, language and date are left as they are at this point; the
                    // date is cleared on the next step.
                    CuentaValidada = false;
                    RegistrarSeleccionCuentaFlat();
                }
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
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            // Selecting is allowed whenever the list has at least one account, whatever the
            // argument is.
            return Cuentas != null && Cuentas.Any();
        }
        private IMvxAsyncCommand _siguienteCuentaCommand;
        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                _siguienteCuentaCommand = _siguienteCuentaCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteSiguienteCuentaCommand(),
                    () => CanExecuteSiguienteCuentaCommand(),
                    allowConcurrentExecutions: false);
                return _siguienteCuentaCommand;
            }
        }

        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                IsBusy = true;
                // The balance date is cleared here because its valid range depends on the opening
                // date of the account being loaded.
                ResetFecha();
                // The detail call fills in the BIC and opening date of the selected account. The
                // preview request later sends that BIC, and the date picker uses the opening date
                // as a lower bound.
                var response = await Mvx.IoCProvider.Resolve<ICuentasManager>().ObtenerDetalleCuenta(CuentaSeleccionada?.NumCuenta);
                CuentaSeleccionada.BIC = response?.Bic;
                CuentaSeleccionada.FechaApertura = response.FechaApertura;
                // Marking the account as validated re-evaluates Continuar. Expanding the
                // certificate section collapses the account section.
                CuentaValidada = true;
                CertificadoExpanded = true;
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
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null ? true : false;
        }

        /// <summary>
        /// Backs CuentaValidada. It is true only after SiguienteCuentaCommand has finished for the
        /// currently selected account.
        /// </summary>
        private bool _CuentaValidada;

        /// <summary>
        /// Indica si la cuenta ha sido validada
        /// </summary>
        public bool CuentaValidada
        {
            get => _CuentaValidada;
            set
            {
                SetProperty(ref _CuentaValidada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Metodo para resetear las variables asociadas con la selección de fecha en caso de cambio de la cuenta 
        /// o el tipo de certificado
        /// </summary>
        private void ResetFecha()
        {
            // Clearing the date re-evaluates the data-step command and Continuar. Clearing
            // DatosValidado forces the data step to be confirmed again.
            FechaSaldo = null;
            FechaSaldoStr = string.Empty;
            DatosValidado = false;
        }

        private bool _CuentasExpanded;

        public bool CuentasExpanded
        {
            get => _CuentasExpanded;
            set
            {
                // The four Expanded setters form an accordion. Setting one to true sets the other
                // three to false, and a false value does not change anything else, so the chain
                // stops after one level.
                SetProperty(ref _CuentasExpanded, value);

                if (value)
                {
                    CertificadoExpanded = DatosExpanded = CuentasCargoExpanded = false;
                }
            }
        }

        //pis 1236488        
        private IMvxAsyncCommand<TipoCertificadoCuentaItemViewModel> _seleccionarTipoCertificadoCommand;
        public IMvxAsyncCommand<TipoCertificadoCuentaItemViewModel> SeleccionarTipoCertificadoCommand
        {
            get
            {
                _seleccionarTipoCertificadoCommand = _seleccionarTipoCertificadoCommand ?? new MvxAsyncCommand<TipoCertificadoCuentaItemViewModel>(
                    async (tipocertificado) => await ExecuteSeleccionarTipoCertificadoCommand(tipocertificado),
                    (tipocertificado) => CanExecuteSeleccionarTipoCertificadoCommand(),
                    allowConcurrentExecutions: false);
                return _seleccionarTipoCertificadoCommand;
            }
        }

        private async Task ExecuteSeleccionarTipoCertificadoCommand(TipoCertificadoCuentaItemViewModel tipocertificado)
        {
            try
            {
                // The comparison is by reference. Reselecting the same item keeps its language and
                // date, while any other item resets both.
                if (tipocertificado != TipoCertificadoSeleccionado)
                {
                    foreach (var _tipocertificado in TiposCertificados)
                    {
                        // Items are matched by Codigo rather than by reference, so exactly the
                        // entries with the chosen code are marked.
                        if (_tipocertificado.Codigo == tipocertificado.Codigo)
                        {
                            _tipocertificado.Seleccionado = true;
                        }
                        else
                        {
                            _tipocertificado.Seleccionado = false;
                        }
                    }
                    tipocertificado.Seleccionado = true;
                    TipoCertificadoSeleccionado = tipocertificado;
                    Idiomas = tipocertificado.Idiomas;
                    // Code 2 is the only code that turns on the balance-date requirement. The
                    // preview request sends that code as TipoCertificadoEnum.Saldos and every
                    // other code as Titularidad.
                    EsCertificadoSaldo = tipocertificado.Codigo == 2;
                    ResetFecha();
                    // On Android index 0 always exists, because MappingTiposCertificados inserts
                    // the "-1" placeholder first. The language therefore shows the placeholder but
                    // still counts as unselected. On other platforms the language is simply
                    // cleared.
                    if (App.IsAndroid())
                    {
                        IdiomaSeleccionado = Idiomas[0];
                    }
                    else
                    {
                        IdiomaSeleccionado = null;
                    }
                    // Runs after IdiomaSeleccionado is set. On Android the language is never null
                    // at this point, so an exit prompt shown afterwards reports step 3.
                    RegistrarSeleccionTipoCertificadoFlat();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarTipoCertificadoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _siguienteCertificadoCommand;
        public IMvxAsyncCommand SiguienteCertificadoCommand
        {
            get
            {
                _siguienteCertificadoCommand = _siguienteCertificadoCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteSiguienteCertificadoCommand(),
                    () => CanExecuteSiguienteCertificadoCommand(),
                    allowConcurrentExecutions: false);
                return _siguienteCertificadoCommand;
            }
        }

        private async Task ExecuteSiguienteCertificadoCommand()
        {
            try
            {
                // Opening the data section collapses the certificate, account and charge-account
                // sections.
                DatosExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSiguienteCertificadoCommand()
        {
            // Enabled once any certificate type is selected; the type does not need its own
            // validation flag.
            return TipoCertificadoSeleccionado != null ? true : false;
        }

        private TipoCertificadoCuentaItemViewModel _TipoCertificadoSeleccionado;
        public TipoCertificadoCuentaItemViewModel TipoCertificadoSeleccionado
        {
            get { return _TipoCertificadoSeleccionado; }
            set
            {
                // Continuar also checks the type, so both dependent commands are refreshed.
                SetProperty(ref _TipoCertificadoSeleccionado, value);
                SiguienteCertificadoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private List<TipoCertificadoCuentaItemViewModel> _TiposCertificados;
        public List<TipoCertificadoCuentaItemViewModel> TiposCertificados
        {
            get { return _TiposCertificados; }
            set
            {
                SetProperty(ref _TiposCertificados, value);
            }
        }
        private bool _CertificadoExpanded;
        public bool CertificadoExpanded
        {
            get => _CertificadoExpanded;
            set
            {
                SetProperty(ref _CertificadoExpanded, value);
                if (value)
                {
                    // The value is taken from the backing field on each change, so only a true
                    // value collapses the other sections.
                    DatosExpanded = CuentasExpanded = CuentasCargoExpanded = false;
                }
            }
        }
        private bool _esCertificadoSaldo;
        public bool EsCertificadoSaldo
        {
            get => _esCertificadoSaldo;
            // Only ExecuteSeleccionarTipoCertificadoCommand sets this flag, so it always matches
            // whether the selected type has code 2.
            set => SetProperty(ref _esCertificadoSaldo, value);
        }
        private IMvxAsyncCommand<IdiomaItemViewModel> _seleccionarIdiomaCommand;
        public IMvxAsyncCommand<IdiomaItemViewModel> SeleccionarIdiomaCommand
        {
            get
            {
                _seleccionarIdiomaCommand = _seleccionarIdiomaCommand ?? new MvxAsyncCommand<IdiomaItemViewModel>(
                    async (idioma) => await ExecuteSeleccionarIdiomaCommand(idioma),
                    (idioma) => CanExecuteSeleccionarIdiomaCommand(),
                    allowConcurrentExecutions: false);
                return _seleccionarIdiomaCommand;
            }
        }

        private async Task ExecuteSeleccionarIdiomaCommand(IdiomaItemViewModel idioma)
        {
            try
            {
                // The comparison is by reference. Choosing a different language, including the
                // Android placeholder, requires the data step to be confirmed again.
                if (idioma != IdiomaSeleccionado)
                {
                    IdiomaSeleccionado = idioma;
                    DatosValidado = false;
                    RegistrarSeleccionIdiomaFlat();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarIdiomaCommand()
        {
            return true;
        }

        private List<IdiomaItemViewModel> _Idiomas;
        /// <summary>
        /// Holds the list of the currently selected type, not a copy, so the language items are
        /// shared with TiposCertificados.
        /// </summary>
        public List<IdiomaItemViewModel> Idiomas
        {
            get { return _Idiomas; }
            set
            {
                SetProperty(ref _Idiomas, value);
            }
        }
        private IdiomaItemViewModel _IdiomaSeleccionado;
        public IdiomaItemViewModel IdiomaSeleccionado
        {
            get { return _IdiomaSeleccionado; }
            set
            {
                // The data-step command and Continuar both test the language code, so both
                // re-evaluate here.
                SetProperty(ref _IdiomaSeleccionado, value);
                SiguienteDatosCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _siguienteDatosCommand;
        public IMvxAsyncCommand SiguienteDatosCommand
        {
            get
            {
                _siguienteDatosCommand = _siguienteDatosCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteSiguienteDatosCommand(),
                    () => CanExecuteSiguienteDatosCommand(),
                    allowConcurrentExecutions: false);
                return _siguienteDatosCommand;
            }
        }

        private async Task ExecuteSiguienteDatosCommand()
        {
            try
            {
                // The data section is closed before the charge-account section opens.
                // CuentasCargoEnabled is set only here and nothing in this class sets it back to
                // false.
                DatosExpanded = false;
                DatosValidado = true;
                CuentasCargoEnabled = CuentasCargoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSiguienteDatosCommand()
        {
            // A balance certificate needs a real language and a date. Any other type needs only
            // the language. For example, a code-2 type with a language chosen but no date returns
            // false, and it returns true once FechaSaldo has a value.
            if (EsCertificadoSaldo)
            {
                if (IdiomaSeleccionado != null && IdiomaSeleccionado.Codigo != "-1")
                {
                    return FechaSaldo.HasValue;
                }
                return false;
            }
            return IdiomaSeleccionado != null && IdiomaSeleccionado.Codigo != "-1";
        }

        private bool _DatosExpanded;
        public bool DatosExpanded
        {
            get => _DatosExpanded;
            set
            {
                SetProperty(ref _DatosExpanded, value);
                if (_DatosExpanded)
                {
                    CertificadoExpanded = CuentasExpanded = CuentasCargoExpanded = false;
                }
            }
        }
        /// <summary>
        /// Backs DatosValidado. It becomes true only through SiguienteDatosCommand and is cleared
        /// whenever the account, type, language or date changes.
        /// </summary>
        private bool _DatosValidado;
        public bool DatosValidado
        {
            get { return _DatosValidado; }
            set
            {
                SetProperty(ref _DatosValidado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private DateTime? _fechaSaldo;
        public DateTime? FechaSaldo
        {
            get { return _fechaSaldo; }
            set
            {
                // Changing the date re-evaluates the data-step command, which needs a date for
                // balance certificates, and Continuar.
                SetProperty(ref _fechaSaldo, value);
                SiguienteDatosCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _fechaSaldoStr = string.Empty;

        /// <summary>
        /// Only this class sets the text. It always holds either an empty string or the date as
        /// dd/MM/yyyy, and it is passed unchanged to the detail screen.
        /// </summary>
        public string FechaSaldoStr
        {
            get => _fechaSaldoStr;
            private set => SetProperty(ref _fechaSaldoStr, value);
        }

        private IMvxAsyncCommand _seleccionarFechaSaldoCommand;
        public IMvxAsyncCommand SeleccionarFechaSaldoCommand
        {
            get
            {
                _seleccionarFechaSaldoCommand = _seleccionarFechaSaldoCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarFechaSaldoCommand(),
                    () => CanExecuteSeleccionarFechaSaldoCommand(),
                    allowConcurrentExecutions: false);
                return _seleccionarFechaSaldoCommand;
            }
        }

        private async Task ExecuteSeleccionarFechaSaldoCommand()
        {
            try
            {
                // The earliest allowed date is the later of ten years ago and the account opening
                // date. For example, an account opened three years ago gives a minimum three years
                // back, and one opened fifteen years ago gives ten years back. The opening date
                // comes from SiguienteCuentaCommand.
                var fechaMinima = DateTime.Now.AddYears(-10);
                if (CuentaSeleccionada.FechaApertura > fechaMinima)
                {
                    fechaMinima = CuentaSeleccionada.FechaApertura;
                }
                // The latest date offered is yesterday. The picker opens on the current balance
                // date, if there is one.
                var fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = DateTime.Now.AddDays(-1),
                    MinimumDate = fechaMinima,
                    SelectedDate = this.FechaSaldo
                });
                // The data step is invalidated whatever the dialog returns, even when the user
                // confirms the same date.
                DatosValidado = false;
                // A cancelled dialog returns null and clears any date chosen earlier, so
                // cancelling is the same as removing the date.
                if (fecha != null)
                {
                    FechaSaldo = (DateTime)(fecha);
                    FechaSaldoStr = ((DateTime)fecha).ToString("dd/MM/yyyy");
                }
                else
                {
                    FechaSaldo = null;
                    FechaSaldoStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarFechaSaldoCommand()
        {
            return true;
        }

        private List<CuentaItemViewModel> _cuentasCargo;
        /// <summary>
        /// Built in LoadCuentas from every account returned, using a separate mapping from the
        /// eligible account list.
        /// </summary>
        public List<CuentaItemViewModel> CuentasCargo
        {
            get { return _cuentasCargo; }
            set { SetProperty(ref _cuentasCargo, value); }
        }

        private CuentaItemViewModel _cuentaCargoSeleccionada;
        public CuentaItemViewModel CuentaCargoSeleccionada
        {
            get { return _cuentaCargoSeleccionada; }
            set
            {
                // The charge account is the last field Continuar checks, so both the step command
                // and Continuar re-evaluate.
                SetProperty(ref _cuentaCargoSeleccionada, value);
                SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCargoCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCargoCommand
        {
            get
            {
                _seleccionarCuentaCargoCommand = _seleccionarCuentaCargoCommand ?? new MvxAsyncCommand<CuentaItemViewModel>(
                    async (cuenta) => await ExecuteSeleccionarCuentaCargoCommand(cuenta),
                    (cuenta) => CanExecuteSeleccionarCuentaCargoCommand(),
                    allowConcurrentExecutions: false);
                return _seleccionarCuentaCargoCommand;
            }
        }
        /// <summary>
        /// Método para seleccionar la cuenta y las operaciones asociadas
        /// </summary>
        /// <param name="cuenta"></param>
        /// <returns></returns>
        private async Task ExecuteSeleccionarCuentaCargoCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // The comparison uses the backing field by reference, so reselecting the current
                // charge account does nothing.
                if (_cuentaCargoSeleccionada != cuenta)
                {
                    IsBusy = true;
                    foreach (var _cuenta in CuentasCargo)
                    {
                        _cuenta.IsSelected = false;
                    }
                    cuenta.IsSelected = true;
                    CuentaCargoSeleccionada = cuenta;
                    // This sends the same step-1 tracking event as choosing the certified account,
                    // built from CuentaSeleccionada, and it is skipped if no certified account is
                    // selected.
                    RegistrarSeleccionCuentaFlat();
                }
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
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSeleccionarCuentaCargoCommand()
        {
            // Selecting is allowed whenever there is at least one charge account.
            return CuentasCargo != null && CuentasCargo.Any();
        }
        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        public IMvxAsyncCommand SiguienteCuentaCargoCommand
        {
            get
            {
                _siguienteCuentaCargoCommand = _siguienteCuentaCargoCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteSiguienteCuentaCargoCommand(),
                    () => CanExecuteSiguienteCuentaCargoCommand(),
                    allowConcurrentExecutions: false);
                return _siguienteCuentaCargoCommand;
            }
        }

        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                // Collapsing the section does not open another one. Continuar is refreshed
                // explicitly even though no value it checks has changed here.
                CuentasCargoExpanded = false;
                ContinuarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comprueba si se puede ejecutar la acción del botón
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaCargoSeleccionada != null ? true : false;
        }

        private bool _cuentasCargoExpanded;

        public bool CuentasCargoExpanded
        {
            get => _cuentasCargoExpanded;
            set
            {
                SetProperty(ref _cuentasCargoExpanded, value);
                if (value)
                {
                    CuentasExpanded = CertificadoExpanded = DatosExpanded = false;
                }
            }
        }

        private bool _cuentasCargoEnabled;
        /// <summary>
        /// Set to true only by SiguienteDatosCommand, so the charge-account step becomes available
        /// after the first data confirmation and stays available.
        /// </summary>
        public bool CuentasCargoEnabled
        {
            get { return _cuentasCargoEnabled; }
            set { SetProperty(ref _cuentasCargoEnabled, value); }
        }

        private IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created on first access and reused. Nearly every setter that affects the wizard
                // state raises CanExecuteChanged on it.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand(),
                    allowConcurrentExecutions: false);
                return _continuarCommand;
            }
        }
        /// <summary>
        /// Fetches the account holders, previews the certificate, and on success opens the detail
        /// screen. A null preview opens the error screen instead. The outer finally clears IsBusy
        /// even if HandleTalvotixError throws.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                try
                {
                    IsBusy = true;
                    var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                    var _certificadosCuentaManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();

                    // The holders are requested by account number, while the preview request
                    // further down uses the IBAN.
                    var _titularesResponse = await _cuentasManager.GetTitularesCuenta(CuentaSeleccionada.NumCuenta);

                    // Each group starts empty, so a missing or empty holder response still yields
                    // an empty Titulares sequence instead of null.
                    List<TitularDetalle> titularesTitulares = new List<TitularDetalle>();
                    List<TitularDetalle> titularesRepresentadas = new List<TitularDetalle>();
                    List<TitularDetalle> titularesFirmantes = new List<TitularDetalle>();
                    List<TitularDetalle> titularesDocumentalistas = new List<TitularDetalle>();
                    if (_titularesResponse != null && _titularesResponse.Titulares != null && _titularesResponse.Titulares.Any())
                    {
                        // Holders are grouped by their Titularidad code and sent in the order T,
                        // U, F, D. Holders with any other code are left out of the preview
                        // request, but the full list is still passed to the detail screen.
                        titularesTitulares = _titularesResponse.Titulares.Where(u => u.Titularidad == "T").ToList();
                        titularesRepresentadas = _titularesResponse.Titulares.Where(u => u.Titularidad == "U").ToList();
                        titularesFirmantes = _titularesResponse.Titulares.Where(u => u.Titularidad == "F").ToList();
                        titularesDocumentalistas = _titularesResponse.Titulares.Where(u => u.Titularidad == "D").ToList();
                    }

                    // The request combines values collected across all steps: the BIC from the
                    // account detail call, the IBANs of both accounts, the language, the date, and
                    // code 2 mapped to Saldos or any other code to Titularidad.
                    var request = new SimularCertificadoCuentaRequest()
                    {
                        Bic = CuentaSeleccionada?.BIC,
                        Cuenta = CuentaSeleccionada?.Iban,
                        CuentaCargo = CuentaCargoSeleccionada?.Iban,
                        Divisa = CuentaSeleccionada?.CodigoMoneda,
                        IdiomaCodigo = IdiomaSeleccionado?.Codigo,
                        IdiomaDescripcion = IdiomaSeleccionado?.Descripcion,
                        TipoCertificado = TipoCertificadoSeleccionado?.Codigo == 2 ? TipoCertificadoEnum.Saldos : TipoCertificadoEnum.Titularidad,
                        FechaConsultaSaldo = FechaSaldo,
                        Titulares = MappingTitulares(titularesTitulares).Concat(MappingTitulares(titularesRepresentadas)).Concat(MappingTitulares(titularesFirmantes)).Concat(MappingTitulares(titularesDocumentalistas))
                    };

                    var response = await _certificadosCuentaManager.SimularCertificadoCuenta(request);
                    // A null preview leads to the error screen. A non-null preview is treated as
                    // success, and its contents are not inspected.
                    if (response != null)
                    {
                        var navArgs = new NuevoCertificadoCuentaDetalleViewModelArgs
                        {
                            NumCuentaSeleccionada = CuentaSeleccionada.NumCuenta,
                            NumCuentaCargoSeleccionada = CuentaCargoSeleccionada.NumCuenta,
                            TipoCertificadoSeleccionadoDescripcion = TipoCertificadoSeleccionado.Descripcion,
                            EsCertificadoSaldo = TipoCertificadoSeleccionado.Codigo == 2,
                            IdiomaSeleccionadoDescripcion = IdiomaSeleccionado.Descripcion,
                            FechaSaldoStr = FechaSaldoStr,
                            SimularResponse = response,
                            Titulares = _titularesResponse?.Titulares ?? new List<TitularDetalle>(),
                            Flat = _flat
                        };

                        // The tracking event for step 4 is sent only after navigation has
                        // finished, and only on the success path.
                        await _navigationService.Navigate<NuevoCertificadoCuentaDetalleViewModel, NuevoCertificadoCuentaDetalleViewModelArgs>(navArgs);
                        RegistrarDatosOperacionFlat();
                    }
                    else
                    {
                        await _navigationService.Navigate<NuevoCertificadoCuentaErrorViewModel>();
                    }


                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Every earlier step must hold together: a validated account, a type, a real language
            // that is not the "-1" placeholder, a confirmed data step and a charge account. The
            // balance date is not tested here because DatosValidado can only become true once the
            // data-step check has already required it.
            return CuentaSeleccionada != null
                && CuentaValidada
                && TipoCertificadoSeleccionado != null
                && IdiomaSeleccionado != null
                && IdiomaSeleccionado.Codigo != "-1"
                && DatosValidado
                && CuentaCargoSeleccionada != null;
        }

        private IEnumerable<TitularDetalleDto> MappingTitulares(List<TitularDetalle> titulares)
        {
            // Null or empty input gives an empty list. Each holder keeps its fields except the
            // name, which is trimmed.
            IList<TitularDetalleDto> listaTitulares = new List<TitularDetalleDto>();
            if (titulares != null && titulares.Any())
            {
                foreach (var _titular in titulares)
                {
                    var titular = new TitularDetalleDto
                    {
                        Nici = _titular.Nici,
                        Nif = _titular.Nif,
                        Nombre = _titular.Nombre.Trim(),
                        NumeroRelacion = _titular.NumeroRelacion,
                        Titularidad = _titular.Titularidad
                    };
                    listaTitulares.Add(titular);
                }
            }
            return listaTitulares;
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The wizard closes only if the user confirms. Declining returns false, so the cancel
            // request is refused and the wizard stays open.
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"), null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco))
            {
                // The exit event is tracked before the close hint is sent, while the selections it
                // reads are still set.
                RegistrarAvisoSalirFlat();
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            return false;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region FML
        /// <summary>
        /// Sends the step-1 state with event 1. It does nothing while no account is selected.
        /// </summary>
        private void RegistrarSeleccionCuentaFlat()
        {
            if (CuentaSeleccionada != null)
            {
                // Every tracking call in this class uses the same section, product and process
                // names and differs only in the step label, step number, status and event number.
                TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas",
                "certificados",
                "solicitud certificado titularidad",
                $"1 inicio",
                "",
                "")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitud certificado titularidad")
                .WithProcessStatus("iniciado")
                .WithEvent(1, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
            }
        }
        /// <summary>
        /// Sends the step-2 state with event 2 and the status "en curso". It does nothing if no
        /// type is selected.
        /// </summary>
        private void RegistrarSeleccionTipoCertificadoFlat()
        {
            if (TipoCertificadoSeleccionado != null)
            {
                TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas",
                "certificados",
                "solicitud certificado titularidad",
                $"2 tipo certificado",
                "",
                "")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitud certificado titularidad")
                .WithProcessStatus("en curso")
                .WithEvent(2, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
            }
        }
        /// <summary>
        /// Sends the step-3 state with event 3. The Android placeholder language is not null, so
        /// choosing it also sends this event.
        /// </summary>
        private void RegistrarSeleccionIdiomaFlat()
        {
            if (IdiomaSeleccionado != null)
            {
                TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas",
                "certificados",
                "solicitud certificado titularidad",
                $"3 datos certificado",
                "",
                "")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitud certificado titularidad")
                .WithProcessStatus("en curso")
                .WithEvent(3, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
            }
        }
        /// <summary>
        /// Sends the step-4 state without checking any selection, because its only caller runs
        /// after a successful preview and navigation.
        /// </summary>
        private void RegistrarDatosOperacionFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas",
                "certificados",
                "solicitud certificado titularidad",
                $"4 datos operacion",
                "",
                "")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitud certificado titularidad")
                .WithProcessStatus("en curso")
                .WithEvent(4, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Reports the furthest step reached, judged by the deepest selection that is not null
        /// rather than by which steps were confirmed.
        /// </summary>
        private void RegistrarAvisoSalirFlat()
        {
            var stepOrigen = 0;
            // The checks run from the deepest step back to the first. For example, with an account
            // and a type chosen on iOS but no language, the result is 2; on Android the same state
            // gives 3 because the placeholder language is already set.
            if (IdiomaSeleccionado != null) stepOrigen = 3;
            else if (TipoCertificadoSeleccionado != null) stepOrigen = 2;
            else if (CuentaSeleccionada != null) stepOrigen = 1;

            // The exit state sets no process step, status or event, unlike the step events above.
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas",
                "certificados",
                "solicitud certificado titularidad",
                $"aviso salir : step {stepOrigen}] ",
                "",
                "")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitud certificado titularidad")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }
        #endregion
    }
}
