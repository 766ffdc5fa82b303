using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// All wizard state lives in this instance. Selections are stored in the properties below, and
    /// most setters immediately reset dependent values or refresh the can-execute state of the
    /// commands that read them. The order in which properties are assigned therefore matters when
    /// the wizard is driven from code, as RellenarDatos does.
    /// </summary>
    public class TransferenciasViewModel : BaseReturnableWizardViewModel<TransferenciasViewModelArgs>
    {
        /// <summary>
        /// Raw currency list from the utils manager. MonedasDisponibles is the code-to-display
        /// dictionary built from it, and only that dictionary is read by the rest of the wizard.
        /// </summary>
        private IList<MonedaDto> _monedas;
        /// <summary>
        /// Countries from the transfers manager, sorted by Nombre before GetListadoPaises turns
        /// them into the Paises dictionary used by the picker.
        /// </summary>
        private IList<Pais> _paises;
        /// <summary>
        /// Holders of the currently selected origin account, sorted by name and reloaded by
        /// InitTitulares whenever a different account is selected. Their NICIs go into both
        /// simulation requests. The international ordering party and business logins look a holder
        /// up here, by code or by the main-holder flag.
        /// </summary>
        private IList<TitularDetalle> _titulares;
        /// <summary>
        /// Analytics properties for this process, either taken from the input or created with the
        /// menu origin in Initialize. The Registrar methods write ProcessName and ProductName into
        /// it step by step, so each tracked step sees what the previous one left.
        /// </summary>
        private PropiedadesFlat flat;
        /// <summary>
        /// Operation summary handed to the next screen. GetDatosOperacion creates it only once and
        /// then overwrites its fields on each attempt, so a second attempt after coming back to
        /// this screen reuses the same object.
        /// </summary>
        DatosOperacionTransferencia operacionTransferencia;
        /// <summary>
        /// Accounts that pass the operable, queryable and transfer-permission filter in
        /// InitCuentaOrigen. Both the Cuentas list and the preselected-account lookup are mapped
        /// from it.
        /// </summary>
        private IList<CuentaManagerModel> _allAccounts;


        /// <summary>
        /// The wizard counts as a checkpoint that cannot be returned to, and its cancel control is
        /// shown as a cross.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TransferenciasViewModel()
        {
            // Talvotix destination is assumed until the first simulation says otherwise.
            _transferenciaCuentaTalvotixSelected = true;
        }

        /// <summary>
        /// When the wizard is opened without parameters, the base receives a new, empty arguments
        /// object rather than nothing. With no preselected account and no autofill fields,
        /// Initialize then takes its default path.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare(new TransferenciasViewModelArgs());
        }

        /// <summary>
        /// Loads what the first section needs, in a fixed order: the signing-key check, the counter
        /// and analytics setup, the origin accounts, then currencies and countries together, and
        /// finally either the repeated-transfer autofill or the default enable flags. Any exception
        /// from these steps goes to HandleTalvotixError with its second argument set to true.
        /// IsBusy is cleared on every exit, including the early returns.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The signing key is checked before any account data is fetched. When it is
                // blocked, a single information dialog is shown and the wizard closes itself
                // without loading accounts.
                var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                var accesoUsuarioDto = await usuarioManager.VerificarAccesoUsuario();
                if (accesoUsuarioDto.ClaveFirmaBloqueada)
                {
                    await _navigationService.ShowConfirmationDialogAsync(
                        GetLocalizedText("ClaveFirmaNoValida"),
                        GetLocalizedText("TituloFirmaNoValida"),
                        GetLocalizedSharedText("Ok"),
                        buttonCancelText: null,
                        imageSource: "laf_icon_info_alerta",
                        okButtonStyle: ConfirmationButtonStyle.Azul,
                        cancelButtonStyle: ConfirmationButtonStyle.Blanco,
                        cancelButtonIsVisible: true,
                        doubleButton: true,
                        mensajeIsVisible: false,
                        textMensajeAligment: TextMensajeAligment.Center);

                    // Returning right after the close stops the rest of Initialize from loading
                    // data into a view model that is already being dismissed.
                    await _navigationService.Close(this);
                    return;
                }

                // The counter is filled before any typing so the view shows it from the start.
                // With no reference yet, the length placeholder receives 0; a 12-character
                // reference would give 12.
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);
                // This has to run before InitCuentaOrigen, because selecting an account raises the
                // origin analytics, which write into flat.
                flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "menu operativas" };

                // The origin account is loaded before currencies and countries, which load in
                // parallel. The autocomplete step below needs all three lists.
                await InitCuentaOrigen();
                // Both tasks start before either one is awaited, so the two requests overlap. Each
                // method catches its own errors, so WhenAll completes even when one list fails,
                // and that list's dictionary is left null.
                var monedasTask = InitMonedas();
                var paisesTask = InitPaises();
                await Task.WhenAll(monedasTask, paisesTask);
                

                // For a repeated transfer the wizard is filled in step by step from the saved
                // fields. The enable flags after this point are skipped.
                if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia != null)
                {
                    // RellenarDatos sets the enable flags itself. Returning here keeps the
                    // defaults below from turning its type section off again.
                    await RellenarDatos();
                    return;
                }

                // The destination section is enabled only when an account is already chosen, which
                // happens with a single account or with a matching preselected IBAN.
                if (CuentaSeleccionada != null) 
                { 
                    DestinoEnabled = true;
                }
                // The type section stays disabled until the amount step succeeds and enables it.
                TipoTransferenciaEnabled = false;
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
        /// Drives the wizard from the saved fields of a repeated transfer by calling the same
        /// commands and setters the user would trigger, so holder loading, resets, the duplicate
        /// check and the simulation all run as usual. The order matters. The origin goes first
        /// because it clears the destination, then the destination, then the amount fields, then
        /// the amount step that produces Simulacion, and only then the type or charge option that
        /// depends on it.
        /// </summary>
        public async Task RellenarDatos()
        {
            try
            {
                // If the saved origin IBAN is not in the list, the command rejects a null account.
                // Because the catch below is empty, any failure in the later steps stops the
                // autofill silently.
                var cuentaOrigen = Cuentas.Where(c => c.Iban == InputParameter.CamposAutoCompletarTransferencia.NumeroCuentaOrigen).FirstOrDefault();
                await SeleccionarCuentaCommand.ExecuteAsync(cuentaOrigen);
                DestinoEnabled = true;

                // The destination is assigned directly instead of through SiguienteDestinoCommand,
                // so ResetImporte does not run and no screen opens. The saved beneficiary name
                // doubles as the alias, and EsIbanSepa is set to the opposite of the international
                // flag.
                DestinoSeleccionado = new CuentaItemViewModel
                {
                    NombreBeneficiario = InputParameter.CamposAutoCompletarTransferencia.NombreBeneficiario,
                    Alias = InputParameter.CamposAutoCompletarTransferencia.NombreBeneficiario,
                    Iban = InputParameter.CamposAutoCompletarTransferencia.NumeroCuentaBeneficiario,
                    EsIbanSepa = !InputParameter.CamposAutoCompletarTransferencia.EsTransferenciaInternacional,
                    BIC = InputParameter.CamposAutoCompletarTransferencia.BIC
                };
                // The ImporteStr setter below runs a reset that clears this flag again. It is
                // recomputed from the currency and EsIbanSepa whenever the amount command's
                // can-execute check runs.
                IsTransferenciaInternacional = InputParameter.CamposAutoCompletarTransferencia.EsTransferenciaInternacional;

                // This is enabled here because the destination command, which normally enables the
                // amount section, is skipped.
                ImporteEnabled = true;
                // ToString formats with the current culture. The setter then parses the text with
                // Spanish rules to update the projected balance.
                ImporteStr = InputParameter.CamposAutoCompletarTransferencia.Importe.AmountValue.ToString();
                Concepto = InputParameter.CamposAutoCompletarTransferencia.Concepto;
                // The currency is matched by code. When no currency has the saved code, the
                // default pair is stored, and CanExecuteSiguienteImporteCommand rejects the
                // default pair, so the amount command reports that it cannot execute.
                MonedaSelected = MonedasDisponibles.Where(m => m.Key == InputParameter.CamposAutoCompletarTransferencia.Moneda).FirstOrDefault();

                // The amount step runs the duplicate check and the simulation, so Simulacion is
                // set before the type selection below.
                await SiguienteImporteCommand.ExecuteAsync();
                // This is set after the amount step whatever its outcome, so the type or charge
                // controls below can still be used.
                TipoTransferenciaEnabled = true;
                if (InputParameter.CamposAutoCompletarTransferencia.EsTransferenciaInternacional)
                {
                    DomicilioDestinatario = InputParameter.CamposAutoCompletarTransferencia.Domicilio;
                    PoblacionDestinatario = InputParameter.CamposAutoCompletarTransferencia.Poblacion;
                    // The country is matched by code and becomes the default pair when none
                    // matches. The sign command's can-execute rejects a default country.
                    PaisSelected = Paises.Where(p => p.Key == InputParameter.CamposAutoCompletarTransferencia.Pais).FirstOrDefault();

                    // Holder names are compared in upper case against the saved value. If no
                    // holder matches, reading titular.Codigo throws and ends the autofill.
                    var titular = _titulares.Where(t => t.Nombre.ToUpper() == InputParameter.CamposAutoCompletarTransferencia.TitularDestinoSeleccionado).FirstOrDefault();
                    var titularCuenta = TitularesCuenta.Where(t => t.Key == titular.Codigo).FirstOrDefault();
                    // The selection command has no can-execute check. The found pair, or the
                    // default pair when the holder code is not a key, becomes TitularSelected as
                    // it is.
                    SeleccionarTitularCommand.Execute(titularCuenta);

                    // The charge option is chosen through its command so the other two options are
                    // cleared and the sign command is refreshed.
                    if (InputParameter.CamposAutoCompletarTransferencia.TipoGasto == TipoGastos.SHA)
                        SeleccionarTipoGastosSHACommand.Execute();
                    else if (InputParameter.CamposAutoCompletarTransferencia.TipoGasto == TipoGastos.OUR)
                        SeleccionarTipoGastosOURCommand.Execute();
                    else if (InputParameter.CamposAutoCompletarTransferencia.TipoGasto == TipoGastos.BEN)
                        SeleccionarTipoGastosBENCommand.Execute();
                }
                else
                {
                    // A saved transfer type is applied only when the new simulation still allows
                    // it. Otherwise no type is selected.
                    if (InputParameter.CamposAutoCompletarTransferencia.TipoTransferencia == TipoTransferenciaDto.Inmediata && Simulacion != null && Simulacion.ComisionPermitidaInmediata)
                        SeleccionarTipoTransferenciaInmediataCommand.Execute();
                    else if (InputParameter.CamposAutoCompletarTransferencia.TipoTransferencia == TipoTransferenciaDto.Urgente && Simulacion != null && Simulacion.ComisionPermitidaUrgente)
                        SeleccionarTipoTransferenciaUrgenteCommand.Execute();
                    else if (InputParameter.CamposAutoCompletarTransferencia.TipoTransferencia == TipoTransferenciaDto.Sepa && Simulacion != null && Simulacion.ComisionPermitidaSepa)
                        SeleccionarTipoTransferenciaEstandarCommand.Execute();
                }

                // Refreshing here lets the view pick up the autofilled state. The check also
                // builds the header text, which sends the type analytics for a repeated transfer.
                SiguienteFirmarCommand.RaiseCanExecuteChanged();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fetches the customer's accounts, keeps the ones that allow transfers and publishes them
        /// to Cuentas. It then picks the origin: the preselected IBAN if one was passed, the only
        /// account if there is exactly one, or none, with the origin section opened.
        /// </summary>
        private async Task InitCuentaOrigen()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var misMisCuentas = await cuentasManager.GetMisCuentas();
            // A null list from the manager leaves _allAccounts null. Cuentas then stays unset, and
            // the no-accounts path below closes the wizard.
            _allAccounts = misMisCuentas != null ? misMisCuentas.Where(c =>
            {
                if (c.EsOperable && c.EsConsultable)
                {
                    // An account qualifies only if it is operable, can be queried, and has the
                    // national-transfer permission set to true. If the key is missing,
                    // FirstOrDefault gives a default pair whose Value is false.
                    return (c.PermisosOperaciones != null) && c.PermisosOperaciones.Where(p => p.Key == TipoOperacionService.Transferencia).FirstOrDefault().Value;
                }
                return false;
            }).ToList() : null;

            if (_allAccounts != null && _allAccounts.Any())
            {
                // The mapped items are what the view and the selection command work with.
                Cuentas = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccounts?.ToList());
            }

            // If no account qualifies, the screen closes. Initialize still goes on after this
            // returns, because the close is not reported back to it.
            if (Cuentas == null || (Cuentas != null && Cuentas.Count() == 0))
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "",GetLocalizedSharedText("Ok"));
                await _navigationService.Close(this);
                return;
            }

            // When no account is preselected, a single account is chosen automatically. With
            // several accounts, the origin section opens so the user can pick one.
            if (string.IsNullOrEmpty(InputParameter?.CuentaPreseleccionada))
            {
                if (Cuentas != null && Cuentas.Count == 1)
                {
                    // Going through the command rather than the property also marks the item as
                    // selected and loads the account's holders.
                    await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
                }
                else
                {
                    CuentaExpanded = true;
                }

            }
            else
            {
                // This looks up the account by IBAN among the same filtered accounts. If nothing
                // matches, the command's can-execute rejects the null argument.
                var cuentaItemView = cuentasManager.MappingCuentasCorrientesSinMeta(_allAccounts?.ToList())?.Where(c => c.Iban == InputParameter.CuentaPreseleccionada)?.FirstOrDefault();
                // The preselection is mapped again from _allAccounts, so the item passed here can
                // be a different instance from the matching entry in Cuentas. The selection
                // command compares accounts by IBAN, so the list entry is still flagged.
                await SeleccionarCuentaCommand.ExecuteAsync(cuentaItemView);
            }
        }

        private IList<CuentaItemViewModel> _cuentas;
        /// <summary>
        /// Accounts offered as the origin. They are set once during initialization and read by the
        /// autofill lookup and by the flagging loop of the selection command.
        /// </summary>
        public IList<CuentaItemViewModel> Cuentas
        {
            get { return _cuentas; }
            set
            {
                SetProperty(ref _cuentas, value);
            }
        }

        private CuentaItemViewModel _cuentaSeleccionada;
        /// <summary>
        /// The chosen origin account. Its available balance drives the amount validation and the
        /// projected balance, and its IBAN, number and currency feed the requests built below.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return _cuentaSeleccionada; }
            set
            {
                // Null values are ignored, so once an account is chosen it cannot be cleared
                // through this setter.
                if (value != null)
                {
                    // The value is stored before the analytics run, so RegistrarSeleccionDeOrigen
                    // reads the new account's alias.
                    SetProperty(ref _cuentaSeleccionada, value);
                    RegistrarSeleccionDeOrigen();
                    SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                    // SaldoFinal starts as the raw available amount.
                    // CalculateBalanceAfterTransaction replaces it with an amount-formatted text
                    // once the amount field changes.
                    SaldoFinal = CuentaSeleccionada.Disponible.ToString();

                }
            }
        }


        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;

        /// <summary>
        /// Every origin selection in this class goes through this command, whether it comes from
        /// the user, the single-account case, a preselected IBAN or the autofill. Loading the
        /// holders and resetting the destination therefore always go with a change of account.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand =>
            _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(
                async (cuenta) => { await ExecuteSeleccionarCuentaCommand(cuenta); },
                (cuenta) => CanExecuteSeleccionarCuentaCommand(cuenta));

        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Selecting the account that is already selected does nothing, so the holders and
                // the chosen destination are kept.
                if (CuentaSeleccionada != cuenta)
                {
                    // IsBusy covers the holder request. The finally block clears it even when the
                    // account was already selected.
                    IsBusy = true;
                    foreach (var c in Cuentas)
                    {
                        if (c.Iban == cuenta.Iban)
                        {
                            c.IsSelected = true;
                        }
                        else
                        {
                            c.IsSelected = false;
                        }
                    }
                    // The argument is flagged separately because it may not be the list instance
                    // that the loop matched.
                    cuenta.IsSelected = true;

                    // The property has to be set first, because InitTitulares reads
                    // CuentaSeleccionada.NumCuenta to request the holders.
                    CuentaSeleccionada = cuenta;
                    // The holders depend on the chosen account, and the destination is cleared
                    // because it was picked for the previous account.
                    await InitTitulares();
                    DestinoSeleccionado = null;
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

        private bool CanExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        /// <summary>
        /// Moves the wizard from the origin step to the destination step.
        /// </summary>
        public IMvxAsyncCommand SiguienteCuentaCargoCommand
        {
            get
            {
                return _siguienteCuentaCargoCommand ??= new MvxAsyncCommand(
                    async () => { await ExecuteSiguienteCuentaCargoCommand(); },
                    () => CanExecuteSiguienteCuentaCargoCommand());
            }
        }


        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                // The DestinoEnabled setter already collapses the other sections. DestinoExpanded
                // then opens the destination section itself.
                DestinoEnabled = true;
                DestinoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Becomes enabled once the CuentaSeleccionada setter raises a change with a non-null
        /// account.
        /// </summary>
        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }

        private IMvxAsyncCommand _seleccionarAgendaCommand;
        /// <summary>
        /// Chooses the address book as the destination source. The actual pick happens in
        /// SiguienteDestinoCommand.
        /// </summary>
        public IMvxAsyncCommand SeleccionarAgendaCommand
        {
            get
            {
                return _seleccionarAgendaCommand ??= new MvxAsyncCommand(
                    async () => { await ExecuteSeleccionarAgendaCommand(); });
            }
        }

        private async Task ExecuteSeleccionarAgendaCommand()
        {
            try
            {
                // The AgendaSeleccionada setter clears the new-recipient choice and refreshes
                // SiguienteDestinoCommand.
                AgendaSeleccionada = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _seleccionarNuevoDestinatarioCommand;
        /// <summary>
        /// Chooses entering a new recipient as the destination source. The actual entry happens in
        /// SiguienteDestinoCommand.
        /// </summary>
        public IMvxAsyncCommand SeleccionarNuevoDestinatarioCommand
        {
            get
            {
                return _seleccionarNuevoDestinatarioCommand ??= new MvxAsyncCommand(
                    async () => { await ExecuteSeleccionarNuevoDestinatarioCommand(); });
            }
        }

        private async Task ExecuteSeleccionarNuevoDestinatarioCommand()
        {
            try
            {
                NuevoDestinatarioSeleccionado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _siguienteDestinoCommand;
        /// <summary>
        /// Opens the chosen destination screen and applies the account it returns.
        /// </summary>
        public IMvxAsyncCommand SiguienteDestinoCommand
        {
            get
            {
                return _siguienteDestinoCommand ??= new MvxAsyncCommand(
                    async () => { await ExecuteSiguienteDestinoCommand(); },
                    () => CanExecuteSiguienteDestinoCommand());
            }
        }

        /// <summary>
        /// Navigates to the address book or to the new-recipient screen, depending on which source
        /// is chosen. It passes the current destination so that screen can show it, and awaits the
        /// account it returns. Whatever comes back replaces DestinoSeleccionado, even a null
        /// result, and the amount data is reset in every case.
        /// </summary>
        private async Task ExecuteSiguienteDestinoCommand()
        {
            try
            {               
                CuentaItemViewModel cuentaItemViewModel;
                if (AgendaSeleccionada)
                {
                    TransferenciasAgendaViewModelArgs args = new TransferenciasAgendaViewModelArgs
                    {
                        DestinoSeleccionado = DestinoSeleccionado
                    };
                    cuentaItemViewModel = await _navigationService.Navigate<TransferenciasAgendaViewModel, TransferenciasAgendaViewModelArgs, CuentaItemViewModel>(args);
                    DestinoSeleccionado = cuentaItemViewModel;
                }
                else
                {
                    TransferenciasNuevoDestinatarioViewModelArgs args = new TransferenciasNuevoDestinatarioViewModelArgs
                    {
                        DestinoSeleccionado = DestinoSeleccionado
                    };
                    cuentaItemViewModel = await _navigationService.Navigate<TransferenciasNuevoDestinatarioViewModel, TransferenciasNuevoDestinatarioViewModelArgs, CuentaItemViewModel>(args);
                    DestinoSeleccionado = cuentaItemViewModel;
                }

                // Going back through destination selection discards the amount, reference and
                // transfer type, because they depend on the payee.
                ResetImporte();
                ResetTiposTransferencias();

                // When no destination is returned, the amount section stays disabled after the
                // reset.
                if (DestinoSeleccionado != null)
                {
                    ImporteEnabled = true;
                    ImporteExpanded = true;
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteDestinoCommand()
        {
            // Enabled once either source is chosen. The two setters keep at most one of them true.
            return AgendaSeleccionada || NuevoDestinatarioSeleccionado;
        }

        /// <summary>
        /// Agenda and new-recipient choices exclude each other. Setting one true clears the other,
        /// and both refresh the next-destination command.
        /// </summary>
        private bool _AgendaSeleccionada;
        public bool AgendaSeleccionada
        {
            get { return _AgendaSeleccionada; }
            set
            {
                SetProperty(ref _AgendaSeleccionada, value);
                if (value)
                {
                    NuevoDestinatarioSeleccionado = false;
                }
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _NuevoDestinatarioSeleccionado;
        public bool NuevoDestinatarioSeleccionado
        {
            get { return _NuevoDestinatarioSeleccionado; }
            set
            {
                SetProperty(ref _NuevoDestinatarioSeleccionado, value);
                if (value)
                {
                    AgendaSeleccionada = false;
                }
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        private CuentaItemViewModel _destinoSeleccionado;
        /// <summary>
        /// The payee that every later step builds its requests from. The request builders and
        /// GetDatosOperacion read its IBAN, name and BIC directly, so they rely on the destination
        /// step having set it.
        /// </summary>
        public CuentaItemViewModel DestinoSeleccionado
        {
            get { return _destinoSeleccionado; }
            set
            {
                // A destination is tracked in analytics only when a non-null value changes.
                if (value != DestinoSeleccionado)
                {
                    SetProperty(ref _destinoSeleccionado, value);

                    if (value != null)
                    {
                        // Null assignments, such as the reset after an account change, change the
                        // value but send no analytics.
                        RegistrarSeleccionDeDestino();
                    }

                    SiguienteDestinoCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Puts the amount step back to its initial state after a new destination. The amount,
        /// reference and error text are cleared, the currency goes back to EUR and the country to
        /// ES, and the amount section is disabled until a destination is confirmed again.
        /// </summary>
        private void ResetImporte()
        {
            // Clearing ImporteStr through its setter also resets the type section and shows the
            // full available balance again.
            Importe = null;
            ImporteStr = null;
            // Concepto is set to empty and then to null. Each assignment runs the setter again,
            // refreshing the counter and validation.
            Concepto = string.Empty;
            Concepto = null;
            // After a reset the currency goes back to EUR and the country to ES. Clearing the
            // amount also clears the transfer-type state through ResetTiposTransferencias.
            MonedaSelected = MonedasDisponibles.Where(m => m.Key == "EUR").FirstOrDefault();
            PaisSelected = Paises.Where(p => p.Key == "ES").FirstOrDefault();
            ImporteValidacionErrorMessage = string.Empty;
            ImporteEnabled = false;
            ResetTiposTransferencias();
        }


        /// <summary>
        /// Loads the currency list and defaults to EUR. The dictionary key is the currency code,
        /// but the international check in CanExecuteSiguienteImporteCommand compares the display
        /// value with "€". The default therefore counts as domestic only when GetListadoMonedas
        /// gives that display value for EUR.
        /// </summary>
        private async Task InitMonedas()
        {
            try
            {
                var utilsManager = Mvx.IoCProvider.Resolve<IUtilsManager>();
                _monedas = await utilsManager.ObtenerMonedas();
                MonedasDisponibles = utilsManager.GetListadoMonedas(_monedas, GetLocalizedText("Moneda"));
                MonedaSelected = MonedasDisponibles.Where(m => m.Key == "EUR").FirstOrDefault();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Loads the country list, sorted by name, and defaults to ES. Any failure is handed to
        /// HandleTalvotixError and leaves Paises unset.
        /// </summary>
        private async Task InitPaises()
        {
            try
            {
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                var response = await transferenciasManager.GetPaises();
                _paises = response.Paises.OrderBy(p => p.Nombre).ToList();
                Paises = transferenciasManager.GetListadoPaises(_paises, GetLocalizedText("Pais"));
                PaisSelected = Paises.Where(p => p.Key == "ES").FirstOrDefault();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Loads the holders of the selected account and preselects the ordering holder. It reads
        /// CuentaSeleccionada, and it is called only after the selection command has stored the new
        /// account.
        /// </summary>
        private async Task InitTitulares()
        {
            try
            {
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                var response = await transferenciasManager?.GetTitularesCuenta(CuentaSeleccionada.NumCuenta);
                _titulares = response?.Titulares?.OrderBy(t => t.Nombre)?.ToList();

                // The logged-in user is the preferred ordering holder. If the user is not among
                // the holders, the main holder is used, and if neither exists the selection stays
                // at the default pair.
                var titular = _titulares?.Where(t => t.Nici.Trim() == App.Usuario.NICI.ToString())?.FirstOrDefault();
                if (titular == null)
                {
                    titular = _titulares?.Where(t => t.EsTitularPrincipal)?.FirstOrDefault();
                }
                // TitularesCuenta maps holder codes to display text, so the preselection below
                // looks up the key by Codigo.
                TitularesCuenta = transferenciasManager?.GetListadoTitulares(_titulares, GetLocalizedText("Ordenante"));
                // TitularSelected feeds the international ordering party and the sign and pending
                // checks, and those checks reject the default pair.
                TitularSelected = TitularesCuenta.Where(t => t.Key == titular?.Codigo).FirstOrDefault();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private AmountViewModel _importe;
        /// <summary>
        /// The amount as submitted, built by the amount step from ImporteStr and the display value
        /// of the selected currency. The simulation, duplicate, money-laundering and pending
        /// requests read it, so they assume the amount step has run since the last reset.
        /// </summary>
        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                if (_importe != value)
                {
                    SetProperty(ref _importe, value);

                }
            }
        }

        private string _importeStr;
        /// <summary>
        /// Raw amount text as typed by the user, bound to the input field.
        /// </summary>
        public string ImporteStr
        {
            get { return _importeStr; }
            set
            {
                if (value != _importeStr)
                {
                    SetProperty(ref _importeStr, value);
                    // Any edit to the amount clears the type and charge selection. Changing the
                    // amount after choosing a type therefore sends the user back through the
                    // amount step to simulate again.
                    ResetTiposTransferencias();
                    SiguienteImporteCommand.RaiseCanExecuteChanged();
                    CalculateBalanceAfterTransaction(value);
                }
            }
        }

        private string _saldoFinal;
        /// <summary>
        /// Projected balance after the transfer, as display text.
        /// </summary>
        public string SaldoFinal
        {
            get { return _saldoFinal; }
            set { SetProperty(ref _saldoFinal, value); }
        }

        private double GetDoubleFromString(string input)
        {
            // This parses with Spanish formatting, where the comma is the decimal separator. For
            // example, "1234,56" gives 1234.56. Thousands separators are not allowed, so
            // "1.234,56" fails to parse and gives 0.
            double.TryParse(input, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out double inputConvertToDouble);
            return inputConvertToDouble;
        }

        private void CalculateBalanceAfterTransaction(string value)
        {
            // Before an origin account exists, nothing is calculated and SaldoFinal keeps whatever
            // text it had.
            if (CuentaSeleccionada != null)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    var input = GetDoubleFromString(value);

                    // A zero or unparsable amount shows the available balance unchanged. Otherwise
                    // the amount is subtracted: 500 available minus 120,50 shows 379.5.
                    if (input > 0)
                    {
                        double? balance = CuentaSeleccionada.Disponible.Amount - input;
                        AmountViewModel amount = new AmountViewModel() { Amount = balance, Currency = CuentaSeleccionada.Disponible.Currency };
                        SaldoFinal = amount.ToString();
                    }
                    else
                    {
                        AmountViewModel amount = new AmountViewModel() { Amount = CuentaSeleccionada.Disponible.Amount, Currency = CuentaSeleccionada.Disponible.Currency };
                        SaldoFinal = amount.ToString();
                    }
                }
                else
                {
                    // An empty field shows the full available balance with the account's currency.
                    AmountViewModel amount = new AmountViewModel() { Amount = CuentaSeleccionada.Disponible.Amount, Currency = CuentaSeleccionada.Disponible.Currency };
                    SaldoFinal = amount.ToString();
                }
            }
        }

        private string _concepto;
        /// <summary>
        /// The transfer reference. Unlike the amount, editing it does not reset the transfer type.
        /// It only refreshes the counter, the validation error and the amount command.
        /// </summary>
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
                SiguienteImporteCommand.RaiseCanExecuteChanged();
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), string.IsNullOrEmpty(Concepto) ? 0 : Concepto.Length);
                ValidarConcepto();
            }
        }

        /// <summary>
        /// Checks ImporteStr in three stages and leaves the matching message in
        /// ImporteValidacionErrorMessage: format by the shared helper, then a positive value, then
        /// within the available balance. For example, with 100 available, "150" fails the last
        /// stage with ImporteMayorQueDisponibleError, and an input that passes the format check but
        /// converts to 0 fails the second. An exception, such as one from reading the balance
        /// before an account is chosen, also gives false.
        /// </summary>
        public bool ValidarImporte()
        {
            try
            {
                if (Helpers.Extensions.ValidarImporte(Mvx.IoCProvider.Resolve<ILocalizationService>(), ImporteStr))
                {
                    if (ImporteStr.ToDouble() <= 0)
                    {
                        ImporteValidacionErrorMessage = GetLocalizedText("ImporteDebeSerMayor");
                        return false;
                    }

                    // This compares against the balance in the account currency even when the
                    // transfer currency is different.
                    if (ImporteStr.ToDouble() > CuentaSeleccionada.Disponible.Amount)
                    {
                        ImporteValidacionErrorMessage = GetLocalizedText("ImporteMayorQueDisponibleError");
                        return false;
                    }

                    ImporteValidacionErrorMessage = "";
                    return true;
                }
                else
                {
                    ImporteValidacionErrorMessage = GetLocalizedSharedText("ImporteMalFormadoError");
                    return false;
                }
            }
            catch (Exception ex)
            {
                HandleTalvotixError(ex);
                return false;
            }
        }

        private IDictionary<string, string> _monedasDisponibles;
        /// <summary>
        /// Currency code to display text, as built by GetListadoMonedas.
        /// </summary>
        public IDictionary<string, string> MonedasDisponibles
        {
            get { return _monedasDisponibles; }
            set
            {
                SetProperty(ref _monedasDisponibles, value);
            }
        }

        private KeyValuePair<string, string> _monedaSelected;
        /// <summary>
        /// The chosen currency as a code and display pair. It stays the default pair until
        /// InitMonedas runs.
        /// </summary>
        public KeyValuePair<string, string> MonedaSelected
        {
            get
            {
                return _monedaSelected;
            }
            set
            {
                // KeyValuePair equality compares both the key and the value, so choosing the same
                // currency again resets nothing.
                if (!value.Equals(_monedaSelected))
                {
                    SetProperty(ref _monedaSelected, value);
                    // A new currency can switch the transfer between domestic and international,
                    // so the type selection is cleared and the amount command is evaluated again.
                    ResetTiposTransferencias();
                    SiguienteImporteCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public IDictionary<string, string> Paises
        {
            get { return _Paises; }
            set
            {
                SetProperty(ref _Paises, value);
            }
        }
        private IDictionary<string, string> _Paises;

        public KeyValuePair<string, string> PaisSelected
        {
            get
            {
                return _PaisSelected;
            }
            set
            {
                // There is no equality guard here, so every assignment raises the change,
                // including the ES default from each reset.
                SetProperty(ref _PaisSelected, value);
                // The sign command is refreshed only once the type section is open, which is when
                // the country matters.
                if (TipoTransferenciaExpanded)
                {
                    SiguienteFirmarCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private KeyValuePair<string, string> _PaisSelected;

        /// <summary>
        /// Sets ErrorValidarConceptoStr to a combined localized message when the validator finds an
        /// invalid character, and to empty otherwise. The amount command treats any non-empty text
        /// as a blocking error.
        /// </summary>
        private void ValidarConcepto()
        {
            var validador = Mvx.IoCProvider.Resolve<IValidatorService>();


            ErrorValidarConceptoStr = validador.ContieneCaracterInvalido(Concepto) ? GetLocalizedSharedText("CampoConcepto") + " " + GetLocalizedSharedText("CaracteresInvalidos") : string.Empty;
        }

        private string _errorValidarConceptoStr;
        public string ErrorValidarConceptoStr
        {
            get { return _errorValidarConceptoStr; }
            set
            {
                SetProperty(ref _errorValidarConceptoStr, value);
            }
        }

        private string _ContadorConcepto;
        /// <summary>
        /// Counter text shown under the reference field, refreshed by every Concepto assignment.
        /// </summary>
        public string ContadorConcepto
        {
            get { return _ContadorConcepto; }
            set { SetProperty(ref _ContadorConcepto, value); }
        }

        private IMvxAsyncCommand _siguienteImporteCommand;
        public IMvxAsyncCommand SiguienteImporteCommand
        {
            get
            {
                return _siguienteImporteCommand ??= new MvxAsyncCommand(
                    async () => { await SiguienteImporteCommandExecute(); },
                    () => CanExecuteSiguienteImporteCommand());
            }
        }


        /// <summary>
        /// Runs the amount step. It builds Importe and checks domestic transfers for duplicates. It
        /// then either opens the type section directly (international) or simulates the domestic
        /// fees and opens the section with the allowed types. Domestic example: the IBAN and 50 go
        /// to ValidarDuplicidad. A response that is not a duplicate goes straight to simulation,
        /// and a duplicate first shows the confirmation screen and continues only if that screen
        /// returns true.
        /// </summary>
        private async Task SiguienteImporteCommandExecute()
        {
            try
            {
                // Currency holds the display value, not the code. The money-laundering request and
                // some pending requests send Importe.Currency, while the simulations send
                // MonedaSelected.Key.
                Importe = new AmountViewModel { Amount = ImporteStr.ToDouble(), Currency = MonedaSelected.Value };

                IsBusy = true;

                // This starts as false so that, when no duplicate screen is shown, only the
                // duplicate-check response decides whether the flow continues.
                var resultPantallaDuplicidad = new BoolViewModelResult(false);
                ValidarDuplicidadResponse resultDuplicidad = null;

                if (!IsTransferenciaInternacional)
                {
                    var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                    // The duplicate check sends only the destination IBAN and the amount.
                    ValidarDuplicidadRequest request = new ValidarDuplicidadRequest()
                    {
                        IBANDestino = DestinoSeleccionado.Iban,
                        Importe = Convert.ToDecimal(Importe.AmountValue)
                    };
                    try
                    {
                        resultDuplicidad = await transferenciasManager.ValidarDuplicidad(request);
                        if (resultDuplicidad != null)
                        {
                            if (resultDuplicidad.esTransferenciaDuplicada)
                            {
                                TransferenciaDuplicidadViewModelArgs transferenciaDuplicidadViewModelArgs = new TransferenciaDuplicidadViewModelArgs()
                                {
                                    Importe = this.Importe,
                                    Iban = DestinoSeleccionado.Iban
                                };
                                // Whatever the screen returns replaces the default result, so its
                                // Result decides whether the simulation runs.
                                resultPantallaDuplicidad = await _navigationService.Navigate<TransferenciaDuplicidadViewModel, TransferenciaDuplicidadViewModelArgs, BoolViewModelResult>(transferenciaDuplicidadViewModelArgs);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the duplicate check counts as if the customer had
                        // confirmed the duplicate screen, so the flow goes on to simulation
                        // instead of stopping.
                        resultPantallaDuplicidad.Result = true;
                    }
                }


                // Operator precedence groups this as (resultDuplicidad != null &&
                // !esTransferenciaDuplicada) || resultPantallaDuplicidad.Result ||
                // IsTransferenciaInternacional. A null duplicate-check response, or a duplicate
                // the customer does not confirm, falls through with no navigation and leaves the
                // wizard on the amount step.
                if (resultDuplicidad != null && !resultDuplicidad.esTransferenciaDuplicada || resultPantallaDuplicidad.Result || IsTransferenciaInternacional)
                {

                    // International transfers skip the SEPA simulation here. Their fees are
                    // simulated later, when signing or leaving the transfer pending, once the
                    // charge option and address are known.
                    if (IsTransferenciaInternacional)
                    {
                        ImporteExpanded = false;
                        TipoTransferenciaEnabled = true;
                        TipoTransferenciaExpanded = true;
                        RegistrarSeleccionDeImporte();
                        return;
                    }

                    // The simulation request includes the payee verification from an earlier
                    // attempt, if there was one, through GetVop.
                    var resultSimulaciones = await SimularTransfrencia();

                    // A null response or a missing-documents result goes to the error screen with
                    // FaltanDocumentos set.
                    if (resultSimulaciones != null && !resultSimulaciones.EsErrorValidacionDocumentacion)
                    {
                        // Setting Simulacion refreshes the three type commands, so the Execute
                        // call below sees the new permissions.
                        Simulacion = GetSimulacion(resultSimulaciones);
                        // For Talvotix destinations the standard type is preselected. This only
                        // takes effect when SEPA is allowed, because the command's can-execute
                        // needs ComisionPermitidaSepa.
                        if (TransferenciaCuentaTalvotixSelected)
                        {
                            SeleccionarTipoTransferenciaEstandarCommand.Execute();
                        }

                        ImporteExpanded = false;
                        TipoTransferenciaEnabled = true;
                        TipoTransferenciaExpanded = true;
                        RegistrarSeleccionDeImporte();
                        return;
                    }
                    await NavegacionError(true);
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


        public bool CanExecuteSiguienteImporteCommand()
        {
            // This check has a side effect. It decides IsTransferenciaInternacional every time the
            // command's can-execute state is evaluated. The transfer is international when a
            // currency whose display value is not "€" is picked, or when the payee IBAN is not
            // SEPA.
            if ((!string.IsNullOrEmpty(MonedaSelected.Value) && MonedaSelected.Value != "€") || (DestinoSeleccionado != null && !DestinoSeleccionado.EsIbanSepa))
            {
                IsTransferenciaInternacional = true;
            }
            else
            {
                IsTransferenciaInternacional = false;
            }

            // ValidarImporte writes ImporteValidacionErrorMessage, so every can-execute evaluation
            // also refreshes the error text the view shows.
            if (ImporteStr == null || !ValidarImporte() || string.IsNullOrEmpty(Concepto) || !string.IsNullOrEmpty(ErrorValidarConceptoStr) || MonedaSelected.Equals(default(KeyValuePair<string, string>)))
                return false;

            // Reaching this point means a parsed, positive amount within the balance, a non-empty
            // reference with no invalid characters, and a chosen currency.
            return true;
        }


        private SimulacionTransferenciasViewModel _Simulacion;
        /// <summary>
        /// Fee results for the current transfer. After the amount step it holds the domestic SEPA,
        /// instant and urgent results. After an international simulation it holds only the
        /// international ones.
        /// </summary>
        public SimulacionTransferenciasViewModel Simulacion
        {
            get
            {
                return _Simulacion;
            }
            set
            {
                SetProperty(ref _Simulacion, value);
                // Each type command's can-execute reads the permission flags on Simulacion, so all
                // three are refreshed together whenever it changes.
                SeleccionarTipoTransferenciaEstandarCommand.RaiseCanExecuteChanged();
                SeleccionarTipoTransferenciaInmediataCommand.RaiseCanExecuteChanged();
                SeleccionarTipoTransferenciaUrgenteCommand.RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// Builds the domestic simulation request from the current state and returns the manager's
        /// response as it is. Errors propagate to the caller's catch.
        /// </summary>
        private async Task<SimulacionesResponse> SimularTransfrencia()
        {
            var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            var request = RequestSimulacionV2();
            var resultSimulaciones = await transferenciasManager.GetSimulacionesV2(request);

            return resultSimulaciones;
        }

        private bool _faltanDocumentos;
        public bool FaltanDocumentos
        {
            get { return _faltanDocumentos; }
            set
            {
                SetProperty(ref _faltanDocumentos, value);
            }
        }

        /// <summary>
        /// Copies the international simulation response into a view model. The domestic fee and
        /// permission fields are left unset.
        /// </summary>
        private SimulacionTransferenciasViewModel GetSimulacionInternacional(SimulacionInternacionalResponse simulacionInternacionalResponse)
        {
            var simulacionTransferenciasViewModel = new SimulacionTransferenciasViewModel
            {
                ComisionInternacional = simulacionInternacionalResponse.Comisiones,
                DivisaComisionInternacional = simulacionInternacionalResponse.DivisaComision,
                EstadoSimulacionInternacional = simulacionInternacionalResponse.Estado,
                ImporteComisionInternacional = simulacionInternacionalResponse.ImporteComision,
                RejectedSimulacionInternacional = simulacionInternacionalResponse.Rejected,
                RejectedSimulacionMessageInternacional = simulacionInternacionalResponse.RejectedMessage,
                GastosLiquidacion = simulacionInternacionalResponse.GastosLiquidacion

            };

            return simulacionTransferenciasViewModel;
        }

        /// <summary>
        /// Maps the three domestic results (SEPA, instant, urgent) into a view model. Each friendly
        /// server error is wrapped in its localized template, or becomes empty when the server sent
        /// none. Example: with SEPA allowed and a Talvotix IBAN, an instant-type error from the
        /// server is dropped and both Talvotix flags are set to true.
        /// </summary>
        private SimulacionTransferenciasViewModel GetSimulacion(SimulacionesResponse simulacionesResponse)
        {
            var transferenciasTalvotix = EsDestinoTalvotix(DestinoSeleccionado.Iban);
            // The transfer is marked as internal to Talvotix only when SEPA is allowed and the
            // destination bank code matches. In that case the instant and urgent error texts are
            // suppressed.
            var elegirTransferenciaTalvotix = simulacionesResponse.Sepa.Permitida && transferenciasTalvotix;

            var simulacionTransferenciasViewModel = new SimulacionTransferenciasViewModel
            {
                ComisionSepa = simulacionesResponse.Sepa.Comision,
                ComisionPermitidaSepa = simulacionesResponse.Sepa.Permitida,
                InformacionErrorSepa = !string.IsNullOrEmpty(simulacionesResponse.Sepa.InformacionErrorFriendly) ? string.Format(GetLocalizedText("ErrorTipoEstandar"), simulacionesResponse.Sepa.InformacionErrorFriendly) : string.Empty,
                ComisionInmediata = simulacionesResponse.Inmediata.Comision,
                ComisionPermitidaInmediata = simulacionesResponse.Inmediata.Permitida,
                InformacionErrorInmediata = !string.IsNullOrEmpty(simulacionesResponse.Inmediata.InformacionErrorFriendly) && !elegirTransferenciaTalvotix ? string.Format(GetLocalizedText("ErrorTipoInmediato"), simulacionesResponse.Inmediata.InformacionErrorFriendly) : string.Empty,
                ComisionUrgente = simulacionesResponse.Urgente.Comision,
                ComisionPermitidaUrgente = simulacionesResponse.Urgente.Permitida,
                InformacionErrorUrgente = !string.IsNullOrEmpty(simulacionesResponse.Urgente.InformacionErrorFriendly) && !elegirTransferenciaTalvotix ? string.Format(GetLocalizedText("ErrorTipoUrgente"), simulacionesResponse.Urgente.InformacionErrorFriendly) : string.Empty
            };


            // The simulation result and the wizard-level flag always receive the same value.
            if (elegirTransferenciaTalvotix)
            {
                simulacionTransferenciasViewModel.EsTransferenciaCuentaTalvotix = true;
                // This flag also decides whether SiguienteImporteCommandExecute auto-selects the
                // standard transfer type, and which header text SetDefaultHeaderTipoTransferencia
                // shows.
                TransferenciaCuentaTalvotixSelected = true;
            }
            else
            {
                simulacionTransferenciasViewModel.EsTransferenciaCuentaTalvotix = false;
                TransferenciaCuentaTalvotixSelected = false;
            }

            return simulacionTransferenciasViewModel;
        }

        /// <summary>
        /// Comprobamos si el destino es Talvotix
        /// </summary>
        /// <param name="iban"></param>
        /// <returns></returns>
        private bool EsDestinoTalvotix(string iban)
        {
            // The bank code sits at characters 4–7 of an IBAN, after the country code and check
            // digits. Shorter or empty strings are never treated as a Talvotix destination.
            if (string.IsNullOrEmpty(iban) || iban.Length < 8)
                return false;
            //Iban destino
            return iban.Substring(4, 4) == "2085";
        }

        /// <summary>
        /// Builds the domestic simulation request. The ordering party here is the logged-in user,
        /// not the selected holder, and the NICIs of all holders are attached. Importe must already
        /// exist, and the beneficiary name is read without a null check, so the destination must be
        /// set.
        /// </summary>
        private SimulacionesV2Request RequestSimulacionV2()
        {
            var request = new SimulacionesV2Request()
            {
                Beneficiario = new BeneficiarioComisionesDto
                {
                    Iban = DestinoSeleccionado?.Iban,
                    Nombre = DestinoSeleccionado.NombreBeneficiario
                },
                Operacion = new OperacionComisionesDto
                {
                    Concepto = Concepto,
                    Importe = (decimal)Importe.AmountValue,
                    Moneda = MonedaSelected.Key,
                    TipoOperacionTransferencia = ""
                },
                Ordenante = new OrdenanteComisionesDto
                {
                    Clalf = App.Usuario.Clalf,
                    ClienteUsuario = App.Usuario.NombreCompleto,
                    Iban = CuentaSeleccionada.Iban,
                    Nici = App.Usuario.NICI.ToString(),
                    NombreCreador = App.Usuario.Nombre,
                    NombreOrdenante = App.Usuario.NombreCompleto
                },
                Nicis = _titulares?.Select(t => t.Nici)?.ToList(),
                VoP = GetVop()
            };

            return request;
        }

        /// <summary>
        /// Builds the international simulation request from the address, the country, the selected
        /// holder and the charge option. The beneficiary account is sent as the plain account
        /// number. The ordering NICI is looked up among the loaded holders by the selected holder's
        /// code.
        /// </summary>
        private SimulacionInternacionalV2Request SetInfoSimulacionesInternacional()
        {
            var Request = new SimulacionInternacionalV2Request()
            {
                Beneficiario = new BeneficiarioInternacionalDto
                {
                    Bic = DestinoSeleccionado.BIC,
                    CodigoPais = PaisSelected.Key,
                    Cuenta = DestinoSeleccionado.NumCuenta,
                    Domicilio = DomicilioDestinatario,
                    Pais = PaisSelected.Value,
                    Poblacion = PoblacionDestinatario,
                    Nombre = DestinoSeleccionado.NombreBeneficiario
                },
                Operacion = new OperacionInternacionalDto
                {
                    Concepto = Concepto,
                    Importe = (decimal)Importe.AmountValue,
                    Moneda = MonedaSelected.Key,
                    MonedaCargo = CuentaSeleccionada.CodigoMoneda
                },
                Ordenante = new OrdenanteInternacionalDto
                {
                    NiciTitular = _titulares.Where(t => t.Codigo == TitularSelected.Key).FirstOrDefault().Nici,
                    Iban = CuentaSeleccionada.Iban,
                    Nombre = App.Usuario.NombreCompleto
                },
                Nicis = _titulares?.Select(t => t.Nici)?.ToList()
            };

            // With neither SHA nor BEN selected, the option is OUR. The sign and pending checks
            // require one of the three to be chosen before either command is enabled.
            if (SHASelected)
                Request.Operacion.TipoOperacionTransferencia = "SHA";
            else if (BENSelected)
                Request.Operacion.TipoOperacionTransferencia = "BEN";
            else
                Request.Operacion.TipoOperacionTransferencia = "OUR";


            return Request;
        }


        private void ResetTiposTransferencias()
        {
            // This is a chained assignment, so every flag ends up false. It also clears
            // IsTransferenciaInternacional, which CanExecuteSiguienteImporteCommand sets again the
            // next time it runs.
            TipoTransferenciaExpanded = TipoTransferenciaEnabled = UrgenteSelected = InmediataSelected = EstandarSelected = IsTransferenciaInternacional = OURSelected = BENSelected = SHASelected = false;
            // Because the address and town are cleared, the international fields have to be typed
            // again after any amount or currency change.
            TipoTransferenciaStr = PoblacionDestinatario = DomicilioDestinatario = DescripcionTipoTransferenciaStr = string.Empty;
            // The null check is needed because ImporteStr or MonedaSelected setters can call this
            // before InitPaises has filled Paises.
            if (Paises != null) PaisSelected = Paises.Where(p => p.Key == "ES").FirstOrDefault();
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }

        private bool _urgenteSelected;
        /// <summary>
        /// Any assignment, true or false, collapses the type section. Each type command assigns all
        /// three flags, so choosing a type always closes it.
        /// </summary>
        public bool UrgenteSelected
        {
            get
            {
                return _urgenteSelected;
            }
            set
            {
                SetProperty(ref _urgenteSelected, value);
                TipoTransferenciaExpanded = false;
            }
        }

        private bool _estandarSelected;
        public bool EstandarSelected
        {
            get
            {
                return _estandarSelected;
            }
            set
            {
                SetProperty(ref _estandarSelected, value);
                TipoTransferenciaExpanded = false;
            }
        }

        private bool _inmediataSelected;
        public bool InmediataSelected
        {
            get
            {
                return _inmediataSelected;
            }
            set
            {
                SetProperty(ref _inmediataSelected, value);
                TipoTransferenciaExpanded = false;
            }
        }

        private bool _transferenciaCuentaTalvotixSelected;
        /// <summary>
        /// Whether the destination counts as internal to Talvotix. It starts true from the
        /// constructor and is overwritten by every GetSimulacion. It also decides which standard
        /// header text is shown.
        /// </summary>
        public bool TransferenciaCuentaTalvotixSelected
        {
            get
            {
                return _transferenciaCuentaTalvotixSelected;
            }
            set
            {
                SetProperty(ref _transferenciaCuentaTalvotixSelected, value);
                SiguienteFirmarCommand.RaiseCanExecuteChanged();
            }
        }


        private IMvxCommand _seleccionarTipoTransferenciaCommand;
        /// <summary>
        /// Selects the standard (SEPA) type. It is enabled only when the current simulation allows
        /// SEPA.
        /// </summary>
        public IMvxCommand SeleccionarTipoTransferenciaEstandarCommand
        {
            get
            {
                return _seleccionarTipoTransferenciaCommand ?? (_seleccionarTipoTransferenciaCommand = new MvxCommand(ExecuteSeleccionarTipoTransferenciaEstandarCommand, CanExecuteSeleccionarTipoTransferenciaEstandarCommand));
            }
        }

        /// <summary>
        /// The three type flags are set so that exactly one is true. The sign command is then
        /// refreshed, so its header and enabled state follow.
        /// </summary>
        private void ExecuteSeleccionarTipoTransferenciaEstandarCommand()
        {
            EstandarSelected = true;

            InmediataSelected = false;
            UrgenteSelected = false;
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }
        private bool CanExecuteSeleccionarTipoTransferenciaEstandarCommand()
        {
            return Simulacion != null && Simulacion.ComisionPermitidaSepa;
        }

        private IMvxCommand _seleccionarTipoTransferenciaInmediataCommand;
        /// <summary>
        /// Selects the instant type. It is enabled only when the current simulation allows it.
        /// </summary>
        public IMvxCommand SeleccionarTipoTransferenciaInmediataCommand
        {
            get
            {
                return _seleccionarTipoTransferenciaInmediataCommand ?? (_seleccionarTipoTransferenciaInmediataCommand = new MvxCommand(ExecuteSeleccionarTipoTransferenciaInmediataCommand, CanExecuteSeleccionarTipoTransferenciaInmediataCommand));
            }
        }

        private void ExecuteSeleccionarTipoTransferenciaInmediataCommand()
        {
            EstandarSelected = false;

            InmediataSelected = true;
            UrgenteSelected = false;
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }
        private bool CanExecuteSeleccionarTipoTransferenciaInmediataCommand()
        {
            return Simulacion != null && Simulacion.ComisionPermitidaInmediata;
        }

        private IMvxCommand _seleccionarTipoTransferenciaUrgenteCommand;
        /// <summary>
        /// Selects the urgent type. It is enabled only when the current simulation allows it, and
        /// urgent transfers skip payee verification when signing.
        /// </summary>
        public IMvxCommand SeleccionarTipoTransferenciaUrgenteCommand
        {
            get
            {
                return _seleccionarTipoTransferenciaUrgenteCommand ?? (_seleccionarTipoTransferenciaUrgenteCommand = new MvxCommand(ExecuteSeleccionarTipoTransferenciaUrgenteCommand, CanExecuteSeleccionarTipoTransferenciaUrgenteCommand));
            }
        }

        private void ExecuteSeleccionarTipoTransferenciaUrgenteCommand()
        {
            EstandarSelected = false;
            InmediataSelected = false;

            UrgenteSelected = true;
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }
        private bool CanExecuteSeleccionarTipoTransferenciaUrgenteCommand()
        {
            return Simulacion != null && Simulacion.ComisionPermitidaUrgente;
        }

        private IMvxCommand<KeyValuePair<string, string>> _SeleccionarMonedaCommand;
        /// <summary>
        /// Currency picker command with no can-execute check. MonedaSelected ignores a pair equal
        /// to the current one.
        /// </summary>
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarMonedaCommand
        {
            get
            {
                return _SeleccionarMonedaCommand ?? (_SeleccionarMonedaCommand = new MvxCommand<KeyValuePair<string, string>>(moneda =>
                {
                    ExecuteSeleccionarMonedaCommand(moneda);

                }));
            }
        }

        private void ExecuteSeleccionarMonedaCommand(KeyValuePair<string, string> moneda)
        {
            MonedaSelected = moneda;
        }
        private IMvxCommand<KeyValuePair<string, string>> _SeleccionarPaisCommand;
        /// <summary>
        /// Country picker command with no can-execute check. The PaisSelected setter decides
        /// whether the sign command is refreshed.
        /// </summary>
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisCommand
        {
            get
            {
                return _SeleccionarPaisCommand ?? (_SeleccionarPaisCommand = new MvxCommand<KeyValuePair<string, string>>(pais =>
                {
                    ExecuteSeleccionarPaisCommand(pais);

                }));
            }
        }

        private void ExecuteSeleccionarPaisCommand(KeyValuePair<string, string> pais)
        {
            PaisSelected = pais;
        }

        private IMvxCommand<KeyValuePair<string, string>> _SeleccionarTitularCommand;
        /// <summary>
        /// Ordering-holder picker command. It has no can-execute check, so any pair is accepted,
        /// including the default one.
        /// </summary>
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarTitularCommand
        {
            get
            {
                return _SeleccionarTitularCommand ?? (_SeleccionarTitularCommand = new MvxCommand<KeyValuePair<string, string>>(titular =>
                {
                    ExecuteSeleccionarTitularCommand(titular);

                }));
            }
        }

        private void ExecuteSeleccionarTitularCommand(KeyValuePair<string, string> titular)
        {
            TitularSelected = titular;
        }

        private KeyValuePair<string, string> _TitularSelected;
        /// <summary>
        /// Changing the holder does not refresh the sign command by itself. That happens when the
        /// address, the town (with the type section open) or a charge option changes.
        /// </summary>
        public KeyValuePair<string, string> TitularSelected
        {
            get { return _TitularSelected; }
            set
            {
                SetProperty(ref _TitularSelected, value);
            }
        }

        private IMvxCommand _seleccionarTipoGastosOURCommand;
        /// <summary>
        /// Selects OUR charges. It is enabled only for international transfers, and the
        /// IsTransferenciaInternacional setter refreshes it.
        /// </summary>
        public IMvxCommand SeleccionarTipoGastosOURCommand
        {
            get
            {
                return _seleccionarTipoGastosOURCommand ?? (_seleccionarTipoGastosOURCommand = new MvxCommand(ExecuteSeleccionarTipoGastosOURCommand, CanExecuteSeleccionarTipoGastosOURCommand));
            }
        }

        private void ExecuteSeleccionarTipoGastosOURCommand()
        {
            SHASelected = false;

            OURSelected = true;
            BENSelected = false;
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }
        private bool CanExecuteSeleccionarTipoGastosOURCommand()
        {
            return IsTransferenciaInternacional ? true : false;
        }



        private IMvxCommand _seleccionarTipoGastosSHACommand;
        /// <summary>
        /// Selects SHA charges, under the same international-only rule as OUR.
        /// </summary>
        public IMvxCommand SeleccionarTipoGastosSHACommand
        {
            get
            {
                return _seleccionarTipoGastosSHACommand ?? (_seleccionarTipoGastosSHACommand = new MvxCommand(ExecuteSeleccionarTipoGastosSHACommand, CanExecuteSeleccionarTipoGastosSHACommand));
            }
        }

        private void ExecuteSeleccionarTipoGastosSHACommand()
        {
            SHASelected = true;
            OURSelected = false;

            BENSelected = false;
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }
        private bool CanExecuteSeleccionarTipoGastosSHACommand()
        {
            return IsTransferenciaInternacional ? true : false;
        }

        private IMvxCommand _seleccionarTipoGastosBENCommand;
        /// <summary>
        /// Selects BEN charges. Unlike SHA and OUR, its can-execute always returns true.
        /// </summary>
        public IMvxCommand SeleccionarTipoGastosBENCommand
        {
            get
            {
                return _seleccionarTipoGastosBENCommand ?? (_seleccionarTipoGastosBENCommand = new MvxCommand(ExecuteSeleccionarTipoGastosBENCommand, CanExecuteSeleccionarTipoGastosBENCommand));
            }
        }

        private void ExecuteSeleccionarTipoGastosBENCommand()
        {
            SHASelected = false;
            OURSelected = false;

            BENSelected = true;
            SiguienteFirmarCommand.RaiseCanExecuteChanged();
        }
        private bool CanExecuteSeleccionarTipoGastosBENCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _siguienteFirmarCommand;
        public IMvxAsyncCommand SiguienteFirmarCommand
        {
            get
            {
                return _siguienteFirmarCommand ??= new MvxAsyncCommand(
                    async () => { await SiguienteFirmarCommandExecute(); },
                    () => CanExecuteSiguienteFirmarCommand());
            }
        }

        /// <summary>
        /// The latest payee verification result. It is cleared before each new verification, passed
        /// to the verification screen, and added to later domestic simulation requests by GetVop.
        /// </summary>
        private ValidarVopResponse _resultVoP;

        /// <summary>
        /// Runs the final step. Standard and instant transfers are checked, verified and sent to
        /// the payee-verification screen with the domestic fee. Urgent and international transfers
        /// go to the detail screen, and international ones are simulated first. Both busy flags are
        /// cleared in finally, so every return path leaves the screen usable.
        /// </summary>
        private async Task SiguienteFirmarCommandExecute()
        {
            try
            {
                // Standard and instant transfers go through the money-laundering check and payee
                // verification. Urgent and international transfers skip both and go to the detail
                // screen.
                if (EstandarSelected || InmediataSelected)
                {
                    // This branch uses IsBusyVerificacionVop rather than IsBusy while the checks
                    // run.
                    IsBusyVerificacionVop = true;
                    try
                    {
                        // A Rejected response shows the error screen; a failed or empty answer
                        // shows the error; either way the flow stops.
                        var controlBlanqueo = await ControlBlanqueo();
                        if (controlBlanqueo.Rejected)
                        {
                            // The error screen opens in operation-error mode with the server's
                            // rejection message.
                            await NavegacionError(false, true, controlBlanqueo.RejectedMessage);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        IsBusyVerificacionVop = false;
                        await HandleTalvotixError(ex);
                        return;
                    }

                    // This is cleared before the verification call, so a result from an earlier
                    // attempt is never passed to the next screen or to GetVop.
                    _resultVoP = null;

                    try
                    {
                        _resultVoP = await VerificacionVoP();
                    }
                    catch (Exception)
                    {
                        // A failed verification call is turned into an Error result so the
                        // verification screen still opens with something to show.
                        _resultVoP = new ValidarVopResponse() { ResultVOP = VerificationOfPayeeResult.Error };
                    }

                    // GetDatosOperacion fills in the operation from the current state. The type
                    // label and the fee are then set for this branch.
                    operacionTransferencia = GetDatosOperacion();
                    operacionTransferencia.TipoOperacion = InmediataSelected ? "Transferencia inmediata" : "Transferencia estandar";
                    // For a standard transfer the fee comes from the SEPA simulation. That is the
                    // same fee the Talvotix-destination case relies on, because that case
                    // auto-selects the standard type.
                    operacionTransferencia.Comision = InmediataSelected ? Simulacion.ComisionInmediata : Simulacion.ComisionSepa;
                    TransferenciaVerificacionTitularViewModelArgs transferenciaVerificacionTitularViewModelArgs = new TransferenciaVerificacionTitularViewModelArgs()
                    {
                        DatosOperacionTransferencia = operacionTransferencia,
                        Beneficiario = GetBeneficiario(),
                        Ordenante = GetUsuarioOrdenante(),
                        EsDesdeAgenda = AgendaSeleccionada,
                        OperacionInternacional = IsTransferenciaInternacional ? GetOperacionInternacional() : null,
                        NumeroProducto = CuentaSeleccionada.NumCuenta,
                        ResultVoP = _resultVoP,
                        Simulacion = Simulacion,
                        Flat = this.flat
                    };
                    await _navigationService.Navigate<TransferenciaVerificacionTitularViewModel, TransferenciaVerificacionTitularViewModelArgs>(transferenciaVerificacionTitularViewModelArgs);
                }
                else
                {

                    IsBusy = true;
                    operacionTransferencia = GetDatosOperacion();
                    operacionTransferencia.TipoOperacion = IsTransferenciaInternacional ? "Transferencia internacional" : "Transferencia OMF";
                    // This overrides the currency that GetDatosOperacion set from the selected
                    // currency. Urgent transfers keep the account's symbol, and the international
                    // path sets the code back below.
                    operacionTransferencia.MonedaOperacion = CuentaSeleccionada.SimboloMoneda;
                    // This uses the fee from the earlier Simulacion. For international transfers
                    // it is read before the new simulation below replaces Simulacion; the amount
                    // step simulates no international transfer, so there may be none yet (no fee).
                    operacionTransferencia.Comision = IsTransferenciaInternacional ? Simulacion?.ImporteComisionInternacional ?? 0 : Simulacion.ComisionUrgente;

                    if (IsTransferenciaInternacional)
                    {
                        // The request is built by SetInfoSimulacionesInternacional from the
                        // current address, holder and charge option.
                        var resultSimulaciones = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().GetSimulacionInternacionalV2(SetInfoSimulacionesInternacional());
                        // A Rejected or Error simulation shows the server message and stops.
                        // Nothing is navigated to, and operacionTransferencia keeps the values set
                        // above.
                        if (resultSimulaciones.Estado == EstadoSimulacionInternacional.Rejected || resultSimulaciones.Estado == EstadoSimulacionInternacional.Error)
                        {
                            await _navigationService.ShowAlertDialogAsync(resultSimulaciones.RejectedMessage, null, GetLocalizedSharedText("OK"));
                            return;
                        }
                        else
                        {
                            operacionTransferencia.MonedaOperacion = MonedaSelected.Key;
                            // Simulacion is replaced with the international-only view model. From
                            // here on, the SEPA, instant and urgent fields of Simulacion are
                            // empty.
                            Simulacion = GetSimulacionInternacional(resultSimulaciones);
                            // GetDatosOperacion skips this field for international transfers, so
                            // it is taken from the fresh simulation.
                            operacionTransferencia.GastosLiquidacion = Simulacion.GastosLiquidacion;
                        }
                    }

                    // For international transfers, GetOperacionInternacional now reads the fees
                    // from the simulation just stored in Simulacion.
                    TransferenciasInternacionalDetalleViewModelArgs transferenciasInternacionalDetalleViewModelArgs = new TransferenciasInternacionalDetalleViewModelArgs()
                    {
                        DatosOperacionTransferencia = operacionTransferencia,
                        Beneficiario = GetBeneficiario(),
                        Ordenante = GetUsuarioOrdenante(),
                        EsDesdeAgenda = AgendaSeleccionada,
                        OperacionInternacional = IsTransferenciaInternacional ? GetOperacionInternacional() : null,
                        NumeroProducto = CuentaSeleccionada.NumCuenta,
                        Simulacion = Simulacion,
                        Flat = this.flat
                    };

                    await _navigationService.Navigate<TransferenciasInternacionalDetalleViewModel, TransferenciasInternacionalDetalleViewModelArgs>(transferenciasInternacionalDetalleViewModelArgs);
                }
            }
            catch (Exception ex)
            {
                IsBusyVerificacionVop = false;
                IsBusy = false;
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyVerificacionVop = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Decides whether the final step can run and, as a side effect, sets the header text.
        /// Example: an international transfer with an address, town, country, holder and SHA chosen
        /// passes. A domestic one passes only once standard, urgent or instant is selected.
        /// </summary>
        public bool CanExecuteSiguienteFirmarCommand()
        {
            if (IsTransferenciaInternacional)
            {
                // International transfers need an address, a town, a country, an ordering holder
                // and one charge option (SHA, OUR or BEN) before the command is enabled.
                if (!string.IsNullOrEmpty(DomicilioDestinatario) && !string.IsNullOrEmpty(PoblacionDestinatario) &&
                    !PaisSelected.Equals(default(KeyValuePair<string, string>)) && !TitularSelected.Equals(default(KeyValuePair<string, string>))
                    && (SHASelected || OURSelected || BENSelected))
                { }
                else
                {
                    return false;
                }
            }

            if (!IsTransferenciaInternacional && !EstandarSelected && !UrgenteSelected && !InmediataSelected)
                return false;

            // Can-execute also builds the header text shown to the user. Because the
            // TipoTransferenciaStr setter sends analytics, this can fire tracking during
            // evaluation.
            SetDefaultHeaderTipoTransferencia();
            return true;
        }

        /// <summary>
        /// Opens the error screen. With the defaults it shows a generic error with no message.
        /// Callers pass true as the first argument for a missing-documentation case, and true as
        /// the second argument with a message for a rejected operation.
        /// </summary>
        private async Task NavegacionError(bool faltanDocumentos = false, bool errorOperacion = false, string mensajeError = "")
        {
            TransferenciasErrorViewModelArgs transferenciasErrorViewModelArgs = new TransferenciasErrorViewModelArgs() { FaltanDocumentos = faltanDocumentos, MensajeError = mensajeError, ErrorOperacion = errorOperacion };
            await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(transferenciasErrorViewModelArgs);
        }

        /// <summary>
        /// Builds and sends the money-laundering check for the selected standard or instant
        /// transfer. Anything other than standard is sent as instant, and only those two types
        /// reach this call. Importe.Amount must have a value.
        /// </summary>
        private async Task<ControlBlanqueoTransferenciaResponse> ControlBlanqueo()
        {
            var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            var request = new ControlBlanqueoTransferenciaRequest
            {
                Beneficiario = new BeneficiarioComisionesDto
                {
                    Iban = DestinoSeleccionado.Iban,
                    Nombre = DestinoSeleccionado.NombreBeneficiario
                },
                NombreCreador = App.Usuario.NombreCompleto,
                Ordenante = new OrdenanteComisionesDto
                {
                    Clalf = App.Usuario.Clalf,
                    ClienteUsuario = App.Usuario.NombreCompleto,
                    Iban = CuentaSeleccionada.Iban,
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreOrdenante = App.Usuario.NombreCompleto,
                    Nici = App.Usuario.NICI.ToString()
                },
                TipoTransferencia = EstandarSelected ? TipoTransferenciaDto.Sepa : TipoTransferenciaDto.Inmediata,
                NombreOrdenante = App.Usuario.NombreCompleto,
                Operacion = new OperacionComisionesDto()
                {
                    Concepto = Concepto,
                    Importe = Convert.ToDecimal(Importe.Amount.Value),
                    Moneda = Importe.Currency,
                    TipoOperacionTransferencia = EstandarSelected ? TipoTransferenciaDto.Sepa.ToString() : TipoTransferenciaDto.Inmediata.ToString(),
                    Finalidad = "",
                    IndicadorCarta = "",
                    Prestamos = ""
                }
            };

            var resTransferenciasTMM = await transferenciasManager.ControlBlanqueoTransferencia(request);

            return resTransferenciasTMM;
        }

        /// <summary>
        /// Asks the server to verify the payee name against the IBAN. The operation type is
        /// Standard for standard transfers and Instant otherwise.
        /// </summary>
        private async Task<ValidarVopResponse> VerificacionVoP()
        {
            var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

            var request = new ValidarVopRequest
            {
                IbanBeneficiario = DestinoSeleccionado.Iban,
                NombreBeneficiario = DestinoSeleccionado.NombreBeneficiario,
                TipoOperacion = EstandarSelected ? TipoOperacionVop.Standard : TipoOperacionVop.Instant
            };

            var resultVerificacionVoP = await transferenciasManager.ValidarVop(request);
            return resultVerificacionVoP;
        }

        private DatosOperacionTransferencia GetDatosOperacion()
        {
            if (operacionTransferencia == null)
            {
                operacionTransferencia = new DatosOperacionTransferencia();
            }

            operacionTransferencia.Beneficiario = DestinoSeleccionado.NombreBeneficiario;
            operacionTransferencia.Concepto = Concepto;
            // When there is no IBAN, the plain account number is used instead, for example for
            // non-SEPA destinations.
            operacionTransferencia.CuentaAbono = !string.IsNullOrEmpty(DestinoSeleccionado.Iban) ? DestinoSeleccionado.Iban : DestinoSeleccionado.NumCuenta;
            operacionTransferencia.IsTransferenciaInmediata = InmediataSelected;
            operacionTransferencia.IsTransferenciaInternacional = IsTransferenciaInternacional;
            operacionTransferencia.IsTransferenciaSepa = EstandarSelected;
            operacionTransferencia.IsTransferenciaUrgente = UrgenteSelected;
            operacionTransferencia.CuentaCargo = CuentaSeleccionada.Iban;
            operacionTransferencia.Domicilio = DomicilioDestinatario;
            // The operation date and the value date both take today's local date, with no time
            // part.
            operacionTransferencia.FechaOperacion = DateTime.Now.Date;
            operacionTransferencia.FechaValor = DateTime.Now.Date;
            operacionTransferencia.Importe = Importe;
            operacionTransferencia.Ordenante = TitularSelected.Value;
            operacionTransferencia.Pais = PaisSelected.Value;
            operacionTransferencia.CodigoPais = PaisSelected.Key;
            operacionTransferencia.Poblacion = PoblacionDestinatario;
            operacionTransferencia.Alias = CuentaSeleccionada.Alias;
            operacionTransferencia.AliasDestino = DestinoSeleccionado.Alias;
            operacionTransferencia.BIC = DestinoSeleccionado.BIC;
            operacionTransferencia.MonedaCargo = CuentaSeleccionada.SimboloMoneda;
            operacionTransferencia.MonedaOperacion = MonedaSelected.Key;
            operacionTransferencia.AgregarAgenda = DestinoSeleccionado.AgregarAgenda;
            operacionTransferencia.EsCuentaConfianza = DestinoSeleccionado.EsCuentaConfianza;

            // For international transfers this value is set by the caller from the international
            // simulation instead.
            if (!IsTransferenciaInternacional)
            {
                operacionTransferencia.GastosLiquidacion = Simulacion.GastosLiquidacion;
            }

            // A beneficiary is added to the address book only for new, non-trusted destinations
            // that the user asked to save.
            if (DestinoSeleccionado.AgregarAgenda && !DestinoSeleccionado.IsDestinoAgenda && !DestinoSeleccionado.EsCuentaConfianza)
            {
                // Spaces are removed from the account numbers. The IBAN field falls back to the
                // plain account number when there is no IBAN, the same way CuentaAbono does above.
                var agregarBenef = new AgendaBeneficiarioAddDto
                {
                    Bic = DestinoSeleccionado.BIC,
                    CodigoPais = PaisSelected.Key,
                    CuentaDestino = DestinoSeleccionado.NumCuenta?.Replace(" ", ""),
                    Domicilio = DomicilioDestinatario,
                    Pais = PaisSelected.Value,
                    Poblacion = PoblacionDestinatario,
                    Alias = DestinoSeleccionado.Alias,
                    Destinatario = DestinoSeleccionado.NombreBeneficiario,
                    EsIbanSepa = DestinoSeleccionado.EsIbanSepa,
                    Iban = !string.IsNullOrEmpty(DestinoSeleccionado.Iban) ? DestinoSeleccionado.Iban?.Replace(" ", "") : DestinoSeleccionado.NumCuenta?.Replace(" ", ""),
                    TipoBeneficiario = DestinoSeleccionado.EsCuentaConfianza ? TipoBeneficiario.CuentaConfianza : TipoBeneficiario.Cuenta
                };
                operacionTransferencia.BeneficiarioAgenda = agregarBenef;
            }

            // The charge option label is set only for international transfers.
            if (IsTransferenciaInternacional)
            {
                if (SHASelected)
                    operacionTransferencia.TipoTransferenciaInternacional = "SHA";
                else if (BENSelected)
                    operacionTransferencia.TipoTransferenciaInternacional = "BEN";
                else if (OURSelected)
                    operacionTransferencia.TipoTransferenciaInternacional = "OUR";
            }

            return operacionTransferencia;
        }

        /// <summary>
        /// Sets the type header and its description from the current selection, checking in this
        /// order: international charge option, instant, urgent, standard. With nothing selected,
        /// both texts keep their previous values. Each assignment to TipoTransferenciaStr also runs
        /// the repeat-transfer analytics.
        /// </summary>
        private void SetDefaultHeaderTipoTransferencia()
        {
            if (IsTransferenciaInternacional)
            {
                if (SHASelected)
                {
                    TipoTransferenciaStr = "Transferencia " + GetLocalizedText("SHA");
                }
                else if (BENSelected)
                {
                    TipoTransferenciaStr = "Transferencia " + GetLocalizedText("BEN");
                }
                else if (OURSelected)
                {
                    TipoTransferenciaStr = "Transferencia " + GetLocalizedText("OUR");
                }

                // The description shows the display name of the selected country.
                DescripcionTipoTransferenciaStr = "País: " + PaisSelected.Value;
                return;
            }

            if (InmediataSelected)
            {
                TipoTransferenciaStr = "Transferencia " + GetLocalizedText("Inmediato");
                DescripcionTipoTransferenciaStr = GetLocalizedText("EfectivaInmediato") ?? "";
                return;
            }


            if (UrgenteSelected)
            {
                TipoTransferenciaStr = "Transferencia " + GetLocalizedText("Urgente");
                DescripcionTipoTransferenciaStr = GetLocalizedText("EfectivaUrgente") ?? "";
                return;
            }


            if (EstandarSelected)
            {
                // A standard transfer to a Talvotix destination gets its own header and
                // description texts.
                if (TransferenciaCuentaTalvotixSelected)
                {
                    TipoTransferenciaStr = "Transferencia " + GetLocalizedText("EstandarTalvotix");
                    DescripcionTipoTransferenciaStr = GetLocalizedText("EfectivaEstandarTalvotix") ?? "";
                    return;
                }

                TipoTransferenciaStr = "Transferencia " + GetLocalizedText("Estandar");
                DescripcionTipoTransferenciaStr = GetLocalizedText("EfectivaEstandar") ?? "";
                return;
            }
        }

        /// <summary>
        /// Builds the international operation for the next screen or for the pending request. The
        /// fees come from Simulacion, so they reflect whichever simulation was stored last; on the
        /// international sign path, that is the one just run. PrecisaSMSFirma follows whether the
        /// payee is being added to the address book.
        /// </summary>
        private OperacionTransferenciaInternacional GetOperacionInternacional()
        {
            var operacionInternacional = new OperacionTransferenciaInternacional
            {
                CodigoPais = PaisSelected.Key,
                Comision = Simulacion.ImporteComisionInternacional,
                ComisionInternacional = Simulacion.ComisionInternacional,
                Concepto = Concepto,
                DesdeAgenda = AgendaSeleccionada,
                Importe = (decimal)Importe.AmountValue,
                Moneda = MonedaSelected.Key,
                MonedaCargo = CuentaSeleccionada.SimboloMoneda,
                PrecisaSMSFirma = DestinoSeleccionado.AgregarAgenda
            };

            if (SHASelected)
                operacionInternacional.TipoTransferenciaInternacional = "SHA";
            else if (BENSelected)
                operacionInternacional.TipoTransferenciaInternacional = "BEN";
            else if (OURSelected)
                operacionInternacional.TipoTransferenciaInternacional = "OUR";

            return operacionInternacional;
        }

        /// <summary>
        /// Builds the beneficiary DTO and falls back to the plain account number when there is no
        /// IBAN. Pais carries the country code here, while GetDatosOperacion stores the display
        /// name.
        /// </summary>
        private UsuarioBeneficiarioDto GetBeneficiario()
        {
            var beneficiario = new UsuarioBeneficiarioDto
            {
                Bic = DestinoSeleccionado.BIC,
                Domicilio = DomicilioDestinatario,
                Iban = !string.IsNullOrEmpty(DestinoSeleccionado.Iban) ? DestinoSeleccionado.Iban : DestinoSeleccionado.NumCuenta,
                Nombre = DestinoSeleccionado.NombreBeneficiario,
                Pais = PaisSelected.Key,
                Poblacion = PoblacionDestinatario
            };

            return beneficiario;
        }

        /// <summary>
        /// Builds the ordering party from one of the loaded holders or from the logged-in user,
        /// depending on the login type and on whether the transfer is international.
        /// </summary>
        private UsuarioOrdenanteDto GetUsuarioOrdenante()
        {
            UsuarioOrdenanteDto ordenante;

            // Business logins always order as the main holder. Personal logins use the chosen
            // holder for international transfers and the logged-in user for all others.
            if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
            {
                // The main holder is taken from the holders of the currently selected account.
                var titular = _titulares.Where(t => t.EsTitularPrincipal).FirstOrDefault();

                ordenante = new UsuarioOrdenanteDto
                {
                    Clalf = titular.Clalf,
                    ClienteUsuario = titular.Nombre,
                    Iban = CuentaSeleccionada.Iban,
                    NiciOrdenante = titular.Nici,
                    NombreCreador = titular.Nombre,
                    NombreOrdenante = titular.Nombre,
                    Nif = titular.Nif,
                    UsuarioIBD = titular.Codigo
                };

            }
            else
            {
                if (IsTransferenciaInternacional)
                {
                    // International transfers on personal logins use the holder picked in the
                    // holder selector, found by code.
                    var titular = _titulares.Where(x => x.Codigo == TitularSelected.Key).FirstOrDefault();

                    ordenante = new UsuarioOrdenanteDto
                    {
                        Clalf = titular.Clalf,
                        ClienteUsuario = titular.Nombre,
                        Iban = CuentaSeleccionada.Iban,
                        NiciOrdenante = titular.Nici,
                        NombreCreador = titular.Nombre,
                        NombreOrdenante = titular.Nombre,
                        Nif = titular.Nif,
                        UsuarioIBD = titular.Codigo

                    };
                }
                else
                {
                    ordenante = new UsuarioOrdenanteDto
                    {
                        Clalf = App.Usuario.Clalf,
                        ClienteUsuario = App.Usuario.NombreCompleto,
                        Iban = CuentaSeleccionada.Iban,
                        NiciOrdenante = App.Usuario.NICI.ToString(),
                        NombreCreador = App.Usuario.NombreCompleto,
                        NombreOrdenante = App.Usuario.NombreCompleto,
                        Nif = App.Usuario.NIF,
                        UsuarioIBD = App.Usuario.CodigoUsuario
                    };
                }
            }

            return ordenante;
        }

        private VerificationOfPayee GetVop()
        {
            // The verification result is sent with the simulation only if a verification has
            // already run in this session.
            if (_resultVoP == null)
                return null;

            return new VerificationOfPayee() { IdVoP = _resultVoP.IdVop, ResultVoP = _resultVoP.ResultVOP };
        }

        private IMvxAsyncCommand _acercaDeCommand;
        /// <summary>
        /// Opens the informational screen about transfers. This view model's state is not changed.
        /// </summary>
        public IMvxAsyncCommand AcercaDeCommand
        {
            get
            {
                return _acercaDeCommand ??= new MvxAsyncCommand(
                    async () => { await ExecuteAcercaDeCommand(); });
            }
        }

        private async Task ExecuteAcercaDeCommand()
        {
            try
            {
                await _navigationService.Navigate<TransferenciasAcercaDeViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Holder code to display text for the ordering-holder picker, built by InitTitulares.
        /// </summary>
        public Dictionary<string, string> TitularesCuenta
        {
            get
            {
                return _TitularesCuenta;
            }
            set
            {
                SetProperty(ref _TitularesCuenta, value);
            }
        }
        private Dictionary<string, string> _TitularesCuenta;

        /// <summary>
        /// Whether the current transfer is international. It is recomputed by the amount command's
        /// can-execute, cleared by ResetTiposTransferencias and set directly by the autofill. The
        /// setter refreshes the three charge commands, whose enabled state depends on it.
        /// </summary>
        public bool IsTransferenciaInternacional
        {
            get
            {
                return _IsTransferenciaInternacional;
            }
            set
            {
                SetProperty(ref _IsTransferenciaInternacional, value);
                SeleccionarTipoGastosOURCommand.RaiseCanExecuteChanged();
                SeleccionarTipoGastosSHACommand.RaiseCanExecuteChanged();
                SeleccionarTipoGastosBENCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _IsTransferenciaInternacional;

        /// <summary>
        /// Beneficiary address for international transfers. Every change refreshes the sign
        /// command.
        /// </summary>
        public string DomicilioDestinatario
        {
            get
            {
                return _domicilioDestinatario;
            }
            set
            {
                SetProperty(ref _domicilioDestinatario, value);
                SiguienteFirmarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _domicilioDestinatario;
        /// <summary>
        /// Beneficiary town. It refreshes the sign command only while the type section is expanded.
        /// </summary>
        public string PoblacionDestinatario
        {
            get
            {
                return _poblacionDestinatario;
            }
            set
            {
                SetProperty(ref _poblacionDestinatario, value);
                if (TipoTransferenciaExpanded)
                {
                    SiguienteFirmarCommand.RaiseCanExecuteChanged();
                }
            }
        }
        private string _poblacionDestinatario;

        private string _ImporteValidacionErrorMessage;

        /// <summary>
        /// Amount error text bound to the view. ValidarImporte leaves it empty when the amount is
        /// valid.
        /// </summary>
        public string ImporteValidacionErrorMessage
        {
            get { return _ImporteValidacionErrorMessage; }
            set
            {
                SetProperty(ref _ImporteValidacionErrorMessage, value);
            }
        }

        private bool _OURSelected;
        public bool OURSelected
        {
            get
            {
                return _OURSelected;
            }
            set
            {
                SetProperty(ref _OURSelected, value);

                // The type section closes only once all the address data is complete, so the user
                // can still fill in missing fields.
                if (!string.IsNullOrEmpty(DomicilioDestinatario) && !string.IsNullOrEmpty(PoblacionDestinatario) &&
                    !PaisSelected.Equals(default(KeyValuePair<string, string>)) && !TitularSelected.Equals(default(KeyValuePair<string, string>)))
                {
                    TipoTransferenciaExpanded = false;
                }
            }
        }
        private bool _BENSelected;
        /// <summary>
        /// Closes the type section under the same address rule as OURSelected.
        /// </summary>
        public bool BENSelected
        {
            get
            {
                return _BENSelected;
            }
            set
            {
                SetProperty(ref _BENSelected, value);
                if (!string.IsNullOrEmpty(DomicilioDestinatario) && !string.IsNullOrEmpty(PoblacionDestinatario) &&
                    !PaisSelected.Equals(default(KeyValuePair<string, string>)) && !TitularSelected.Equals(default(KeyValuePair<string, string>)))
                {
                    TipoTransferenciaExpanded = false;
                }
            }
        }
        private bool _SHASelected;
        public bool SHASelected
        {
            get
            {
                return _SHASelected;
            }
            set
            {
                SetProperty(ref _SHASelected, value);
                if (!string.IsNullOrEmpty(DomicilioDestinatario) && !string.IsNullOrEmpty(PoblacionDestinatario) &&
                    !PaisSelected.Equals(default(KeyValuePair<string, string>)) && !TitularSelected.Equals(default(KeyValuePair<string, string>)))
                {
                    TipoTransferenciaExpanded = false;
                }
            }
        }


        private string _TipoTransferenciaStr;

        /// <summary>
        /// Header for the chosen type. Every assignment, even of the same text, runs
        /// SeleccionarTipoTransferenciaFlat.
        /// </summary>
        public string TipoTransferenciaStr
        {
            get { return _TipoTransferenciaStr; }
            set
            {
                SetProperty(ref _TipoTransferenciaStr, value);
                SeleccionarTipoTransferenciaFlat();
            }
        }

        private string _DescripcionTipoTransferenciaStr;

        /// <summary>
        /// Description shown under the type header, built together with it by
        /// SetDefaultHeaderTipoTransferencia.
        /// </summary>
        public string DescripcionTipoTransferenciaStr
        {
            get { return _DescripcionTipoTransferenciaStr; }
            set
            {
                SetProperty(ref _DescripcionTipoTransferenciaStr, value);
            }
        }

        private bool firmaPendienteVisible;
        public bool FirmaPendienteVisible
        {
            get { return firmaPendienteVisible; }
            set
            {
                SetProperty(ref firmaPendienteVisible, value);
            }
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        /// <summary>
        /// Leaves the transfer pending signature instead of signing it now. It is enabled under the
        /// same rules as SiguienteFirmarCommand.
        /// </summary>
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand));
            }
        }
       
        /// <summary>
        /// Sends the transfer as pending and picks the request by type in this order:
        /// international, standard, instant, urgent. Each request carries the fee from Simulacion,
        /// the beneficiary and the ordering party, with SMS signing off. International and instant
        /// responses are checked for Rejected, standard and urgent ones for Error, and either case
        /// opens the error screen with the server message.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                IsBusy = true;
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

                // The transfer is sent as pending using the type selected. The international
                // branch simulates again first, and stops with the server message if the
                // simulation is rejected.
                if (IsTransferenciaInternacional)
                {
                    // This is the same simulation as on the sign path, so the pending request
                    // carries current international fees.
                    var resultSimulaciones = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().GetSimulacionInternacionalV2(SetInfoSimulacionesInternacional());
                    if (resultSimulaciones.Estado == EstadoSimulacionInternacional.Rejected || resultSimulaciones.Estado == EstadoSimulacionInternacional.Error)
                    {
                        await _navigationService.ShowAlertDialogAsync(resultSimulaciones.RejectedMessage, null, GetLocalizedSharedText("OK"));
                        return;
                    }
                    // Simulacion has to be replaced before GetOperacionInternacional is called
                    // below, because that method reads the fees from it.
                    Simulacion = GetSimulacionInternacional(resultSimulaciones);
                    var transfInternacional = new DejarPendienteTransferenciaInternacionalFirmaResponse();
                    // Each GetOperacionInternacional call in this request builds a new object from
                    // the same state, so the copied fields agree with one another.
                    DejarPendienteTransferenciaInternacionalFirmaRequest request = new DejarPendienteTransferenciaInternacionalFirmaRequest()
                    {
                        Beneficiario = GetBeneficiario(),
                        Ordenante = GetUsuarioOrdenante(),
                        Operacion = new OperacionTransferenciaInternacional
                        {
                            Comision = GetOperacionInternacional().Comision,
                            Concepto = Concepto,
                            DesdeAgenda = AgendaSeleccionada,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = Importe.Currency,
                            MonedaCargo = CuentaSeleccionada.SimboloMoneda,
                            PrecisaSMSFirma = false,
                            Financiacion = null,
                            CodigoPais = GetOperacionInternacional().CodigoPais,
                            ComisionInternacional = GetOperacionInternacional().ComisionInternacional,
                            TipoTransferenciaInternacional = GetOperacionInternacional().TipoTransferenciaInternacional,
                            SeguroCambio = GetOperacionInternacional().SeguroCambio
                        }
                    };
                    transfInternacional = await transferenciasManager.DejarPendienteTransferenciaInternacional(request);
                    if (transfInternacional.Rejected)
                    {
                        TransferenciasErrorViewModelArgs transferenciasErrorViewModelArgs = new TransferenciasErrorViewModelArgs()
                        { ErrorOperacion = true, MensajeError = transfInternacional.RejectedMessage };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(transferenciasErrorViewModelArgs);

                    }
                }
                else if (EstandarSelected)
                {
                    var transfSepa = new DejarFirmaPendienteSepaResponse();

                    DejarFirmaPendienteSepaRequest request = new DejarFirmaPendienteSepaRequest()
                    {
                        Beneficiario = GetBeneficiario(),
                        Ordenante = GetUsuarioOrdenante(),
                        Operacion = new OperacionTransferenciaSepa()
                        {
                            Comision = Simulacion.ComisionSepa,
                            Concepto = Concepto,
                            DesdeAgenda = AgendaSeleccionada,
                            Financiacion = null,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = Importe.Currency,
                            MonedaCargo = CuentaSeleccionada.SimboloMoneda,
                            PrecisaSMSFirma = false
                        }
                    };
                    transfSepa = await transferenciasManager.DejarPendienteTransferenciaSepa(request);
                    if (transfSepa.Error)
                    {
                        TransferenciasErrorViewModelArgs transferenciasErrorViewModelArgs = new TransferenciasErrorViewModelArgs()
                        { ErrorOperacion = true, MensajeError = transfSepa.ErrorMessage };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(transferenciasErrorViewModelArgs);
                    }
                }
                else if (InmediataSelected)
                {
                    var transfInmediata = new DejarPendienteTransferenciaInmediataResponse();
                    // The instant request also sends the BIC and uses the currency code from
                    // MonedaSelected. The standard and urgent requests send Importe.Currency
                    // instead.
                    DejarPendienteTransferenciaInmediataRequest request = new DejarPendienteTransferenciaInmediataRequest()
                    {
                        Beneficiario = GetBeneficiario(),
                        Ordenante = GetUsuarioOrdenante(),
                        Operacion = new OperacionTransferenciaInmediata()
                        {
                            Comision = Simulacion.ComisionInmediata,
                            Concepto = Concepto,
                            Bic = DestinoSeleccionado.BIC,
                            DesdeAgenda = AgendaSeleccionada,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = MonedaSelected.Key,
                            MonedaCargo = CuentaSeleccionada.SimboloMoneda,
                            PrecisaSMSFirma = false,
                            Financiacion = null
                        }
                    };
                    transfInmediata = await transferenciasManager.DejarPendienteTransferenciaInmediata(request);
                    if (transfInmediata.Rejected)
                    {
                        TransferenciasErrorViewModelArgs transferenciasErrorViewModelArgs = new TransferenciasErrorViewModelArgs()
                        { ErrorOperacion = true, MensajeError = transfInmediata.RejectedMessage };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(transferenciasErrorViewModelArgs);
                    }
                }
                else if (UrgenteSelected)
                {
                    var transfOMF = new DejarPendienteTransferenciaOmfResponse();
                    // The urgent request carries the urgent fee from the domestic simulation.
                    DejarPendienteTransferenciaOmfRequest request = new DejarPendienteTransferenciaOmfRequest()
                    {
                        Beneficiario = GetBeneficiario(),
                        Ordenante = GetUsuarioOrdenante(),
                        Operacion = new OperacionTransferenciaOmf()
                        {
                            Comision = Simulacion.ComisionUrgente,
                            Concepto = Concepto,
                            DesdeAgenda = AgendaSeleccionada,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = Importe.Currency,
                            MonedaCargo = CuentaSeleccionada.SimboloMoneda,
                            PrecisaSMSFirma = false,
                            Financiacion = null
                        }
                    };
                    transfOMF = await transferenciasManager.DejarPendienteTransferenciaOmf(request);
                    if (transfOMF.Error)
                    {
                        TransferenciasErrorViewModelArgs transferenciasErrorViewModelArgs = new TransferenciasErrorViewModelArgs()
                        { ErrorOperacion = true, MensajeError = transfOMF.ErrorMessage };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(transferenciasErrorViewModelArgs);
                    }
                }
                // The app returns to the root screen even after the error screen was shown for a
                // rejected request.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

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

        public bool CanExecuteDejarPendienteCommand()
        {
            if (IsTransferenciaInternacional)
            {
                // These are the same conditions as CanExecuteSiguienteFirmarCommand, so signing
                // and leaving pending are enabled together.
                if (!string.IsNullOrEmpty(DomicilioDestinatario) && !string.IsNullOrEmpty(PoblacionDestinatario) &&
                    !PaisSelected.Equals(default(KeyValuePair<string, string>)) && !TitularSelected.Equals(default(KeyValuePair<string, string>))
                    && (SHASelected || OURSelected || BENSelected))
                { }
                else
                {
                    return false;
                }
            }

            if (!IsTransferenciaInternacional && !EstandarSelected && !UrgenteSelected && !InmediataSelected)
                return false;

            SetDefaultHeaderTipoTransferencia();
            return true;
        }

        //ANIMACIONES//
        public bool CuentaExpanded
        {
            get
            {
                return _cuentaExpanded;
            }
            set
            {
                SetProperty(ref _cuentaExpanded, value);

                // At most one section is expanded at a time. Expanding one collapses the others.
                if (value)
                {
                    // The chained assignment runs each of the other setters with false. A false
                    // value triggers no further collapsing, so the setters do not call each other
                    // in a loop.
                    ImporteExpanded = TipoTransferenciaExpanded = DestinoExpanded = false;
                }
            }
        }
        private bool _cuentaExpanded;

        public bool DestinoExpanded
        {
            get
            {
                return _DestinoExpanded;
            }
            set
            {
                SetProperty(ref _DestinoExpanded, value);

                if (value)
                {
                    ImporteExpanded = TipoTransferenciaExpanded = CuentaExpanded = false;
                }
            }
        }
        private bool _DestinoExpanded;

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
                    DestinoExpanded = TipoTransferenciaExpanded = CuentaExpanded = false;
                }
            }
        }
        private bool _ImporteExpanded;

        public bool TipoTransferenciaExpanded
        {
            get
            {
                return _TipoTransferenciaExpanded;
            }
            set
            {
                SetProperty(ref _TipoTransferenciaExpanded, value);

                if (value)
                {
                    CuentaExpanded = ImporteExpanded = DestinoExpanded = false;

                }
            }
        }
        private bool _TipoTransferenciaExpanded;

        public bool CuentaEnabled
        {
            get
            {
                return _CuentaEnabled;
            }
            set
            {
                SetProperty(ref _CuentaEnabled, value);
            }
        }
        private bool _CuentaEnabled;

        /// <summary>
        /// Enables the destination section. It is set by the origin step, by the autofill, and by
        /// Initialize when an account is already chosen.
        /// </summary>
        public bool DestinoEnabled
        {
            get
            {
                return _DestinoEnabled;
            }
            set
            {
                SetProperty(ref _DestinoEnabled, value);

                // Enabling the destination section also collapses the others, even though this
                // flag is about enabling, not expanding.
                if (value)
                {
                    ImporteExpanded = TipoTransferenciaExpanded = CuentaExpanded = false;

                }
            }
        }
        private bool _DestinoEnabled;

        /// <summary>
        /// Enables the amount section. It is turned on after a destination is returned or during
        /// the autofill, and turned off by ResetImporte.
        /// </summary>
        public bool ImporteEnabled
        {
            get
            {
                return _ImporteEnabled;
            }
            set
            {
                SetProperty(ref _ImporteEnabled, value);
            }
        }
        private bool _ImporteEnabled;

        /// <summary>
        /// Enables the type section. It is turned on by the amount step and turned off by
        /// ResetTiposTransferencias and at the end of Initialize.
        /// </summary>
        public bool TipoTransferenciaEnabled
        {
            get
            {
                return _TipoTransferenciaEnabled;
            }
            set
            {
                SetProperty(ref _TipoTransferenciaEnabled, value);
            }
        }
        private bool _TipoTransferenciaEnabled;

        /// <summary>
        /// View-facing setters for section expansion. Going through the properties keeps the rule
        /// that only one section is open at a time.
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
        public void SetTipoTransferenciaExpanded(bool v)
        {
            TipoTransferenciaExpanded = v;
        }

        //METODO ANALYTICS//
        public override Dictionary<String, String> GenerarDataLayer()
        {
            // Returns null. This view model builds its data layers in the Registrar methods below
            // and sends them with TrackState.
            return null;
        }

        private void RegistrarSeleccionDeOrigen()
        {
            // Analytics are skipped during autofill. A repeated transfer is tracked only through
            // SeleccionarTipoTransferenciaFlat.
            if (CuentaSeleccionada?.Iban != GetLocalizedText("SeleccioneUnaCuenta") && InputParameter != null && InputParameter.CamposAutoCompletarTransferencia == null)
            {
                // Both values are written into the shared flat before the data layer is built from
                // it, so later steps start from them.
                flat.ProcessName = "transferencia cuentas";
                flat.ProductName = CuentaSeleccionada?.Alias;
                // Step 1 of the process, with status iniciado and event 1 tied to the transaction
                // id.
                var dl = new Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("transferencia", "1 seleccion cuenta", "", "", "", "")
                    .WithProductName(flat?.ProductName)
                    .WithProcessStep("1")
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(flat?.ProcessName)
                    .WithProcessStatus("iniciado")
                    .WithTransactionID(flat?.TransactionId)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .WithEvent(1, flat?.TransactionId)
                    .Build();

                TrackState(dl);
            }
        }

        private void RegistrarSeleccionDeDestino()
        {
            if (DestinoSeleccionado?.Iban != GetLocalizedText("SeleccioneUnaCuenta") && InputParameter != null && InputParameter.CamposAutoCompletarTransferencia == null)
            {
                // The process name follows IsTransferenciaInternacional as it stands at the moment
                // the destination is set.
                flat.ProcessName = IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas";
                flat.ProductName = DestinoSeleccionado?.Alias;

                // Step 2, with status en curso and event 2 tied to the transaction id.
                var dl = new Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("transferencia", "2 seleccion destino")
                .WithProductName(flat?.ProductName)
                .WithProcessStep("2")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName(flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithTransactionID(flat?.TransactionId)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithEvent(2, flat?.TransactionId)
                .Build();

                TrackState(dl);
            }
        }

        /// <summary>
        /// Tracks step 3 after the amount step succeeds, for both domestic and international
        /// transfers, except while the wizard is being autofilled.
        /// </summary>
        private void RegistrarSeleccionDeImporte()
        {
            if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia == null)
            {
                flat.ProcessName = IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas";
                flat.ProductName = DestinoSeleccionado?.Alias;

                var dl = new Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("transferencia", "3 importe concepto")
                    .WithProductName(flat?.ProductName)
                    .WithProcessStep("3")
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithTransactionID(flat?.TransactionId)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .WithEvent(3, flat?.TransactionId)
                    .Build();

                TrackState(dl);
            }
        }

        private void SeleccionarTipoTransferenciaFlat()
        {
            // This runs only for repeated transfers, and it runs every time TipoTransferenciaStr
            // is assigned, including from can-execute checks.
            if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia != null)
            {
                // The term joins a fixed prefix and the header, for example "repetir transferencia
                // " followed by the standard header text.
                flat.ProcessTerm = "repetir transferencia " + TipoTransferenciaStr;
                flat.ProcessName = "repetir transferencia";
                flat.ProductName = DestinoSeleccionado?.Alias;

                var dl = new Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections(flat?.ProcessName, "3 tipo")
                    .WithProductName(flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProcessStep("3")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(flat?.ProcessName)
                    .WithProcessStatus("en curso")
                    .WithTransactionID(flat?.TransactionId)
                    .WithProcessTerm(flat?.ProcessTerm)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .WithEvent(3, flat?.TransactionId)
                    .Build();

                TrackState(dl);
            }
        }
    }
}
