/*
 * Drives the form where the user enters a new transfer beneficiary, either as a national IBAN or
 * as an international account with an optional BIC, and hands the validated account back to the
 * calling wizard step. Initialize loads the saved agenda list and, when the user returns to
 * re-edit a destination that did not come from the agenda, refills the matching tab.
 * SiguienteCommand validates the entry through the transfers manager and builds a
 * CuentaItemViewModel in CuentaSeleccionada. On the international tab it also checks the entry
 * against the agenda, and then closes the page with that account as the result. Property setters
 * keep the shared state consistent. Editing the account or BIC fields clears errors, the duplicate
 * flag and the agenda and trust choices. Each Error text drives its EsError flag, and the two tab
 * flags exclude each other.
 */
using System.Text.Json;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Cuentas;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// The result type is CuentaItemViewModel: each Close call here hands back either the newly built
/// account or the incoming destination.
/// </summary>
public class TransferenciasNuevoDestinatarioViewModel : BaseReturnableWizardViewModel<TransferenciasNuevoDestinatarioViewModelArgs, CuentaItemViewModel>
{
    private ValidarCuentaResponse validarCuentaResponse;

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    public TransferenciasNuevoDestinatarioViewModel()
    {

    }

    /// <summary>
    /// Agenda records loaded in Initialize; it stays null when the agenda returns no records, and
    /// ExisteCuentaEnAgenda then skips its lookup.
    /// </summary>
    public List<RegistroAgendaBeneficiarioDto> _agendaListado { get; set; }

    /// <summary>
    /// Unlike the commands, errors here reach HandleTalvotixError with true as the second argument,
    /// and IsBusy is cleared in finally either way.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            // Loaded first; an exception here skips all of the pre-filling below and lands in the
            // catch.
            await LoadAgenda();

            //Si venimos de resumen y hemos pulsado volver a editar, los campos se deben rellanar
            if(InputParameter?.DestinoSeleccionado != null && !InputParameter.DestinoSeleccionado.IsDestinoAgenda)
            {
                // A SEPA destination whose IBAN starts with "ES" reopens on the national tab.
                // Anything else, such as a SEPA IBAN starting with "FR" or a non-SEPA account,
                // opens on the international tab.
                if(InputParameter.DestinoSeleccionado.EsIbanSepa && InputParameter.DestinoSeleccionado.Iban.StartsWith("ES"))
                {
                    // The IBAN setter below calls Reset, so the agenda and trust flags are
                    // restored at the end of this block, after all field assignments.
                    NacionalSeleccionado = true;
                    Nombre = InputParameter?.DestinoSeleccionado.NombreBeneficiario;
                    Alias = InputParameter?.DestinoSeleccionado.Alias;
                    IBAN = InputParameter?.DestinoSeleccionado?.Iban;
                }
                else
                {
                    InternacionalSeleccionado = true;
                    Nombre = InputParameter?.DestinoSeleccionado.NombreBeneficiario;
                    Alias = InputParameter?.DestinoSeleccionado.Alias;
                    // ObtenerCuenta stores the entered international account in Iban, so that
                    // value goes back into CuentaAbono.
                    CuentaAbono = InputParameter?.DestinoSeleccionado?.Iban;
                    // For a SEPA destination shown on this tab, CodigoBic is not assigned. For a
                    // non-SEPA one, the BIC field is shown only when a BIC was saved.
                    if(!InputParameter.DestinoSeleccionado.EsIbanSepa)
                    {
                        if (!string.IsNullOrEmpty(InputParameter.DestinoSeleccionado.BIC))
                        {
                            CodigoBic = InputParameter.DestinoSeleccionado.BIC;
                            CodigoBicVisible = true;
                        }
                        else
                        {
                            CodigoBic = "";
                            CodigoBicVisible = false;
                        }
                    }
                }

                // These must come after the IBAN, CuentaAbono and CodigoBic assignments, whose
                // setters call Reset and clear both flags. The order also matters here: if the
                // incoming AgregarAgenda is false, the next line's setter turns
                // AgregarCuentaConfianza back off.
                AgregarCuentaConfianza = InputParameter.DestinoSeleccionado.EsCuentaConfianza;
                AgregarAgenda = InputParameter.DestinoSeleccionado.AgregarAgenda;
            }
            else
            {
                // A new entry, or a destination that came from the agenda, starts on the national
                // tab with nothing filled in.
                NacionalSeleccionado = true;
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

    private async Task LoadAgenda()
    {

        // The manager is resolved from the MvvmCross IoC container on each call, as are the
        // transfers manager calls below.
        var agenda = await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().GetAgendaBeneficiarios();

        // A null or empty result leaves _agendaListado unchanged.
        if(agenda?.Registros != null && agenda.Registros.Any())
            _agendaListado = agenda?.Registros?.ToList();
    }



    private IMvxAsyncCommand _seleccionarNacionalCommand;
    public IMvxAsyncCommand SeleccionarNacionalCommand => _seleccionarNacionalCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarNacionalCommand());

    private async Task ExecuteSeleccionarNacionalCommand()
    {
        try
        {
            // Clears a duplicate reported on the other tab. NacionalSeleccionado's setter also
            // turns the international tab off.
            CuentaDuplicada = false;
            NacionalSeleccionado = true;

            // Runs after the tab switch, so each switch starts from a blank form with the BIC
            // field hidden.
            ResetDatos();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private IMvxAsyncCommand _seleccionarInternacionalCommand;
    public IMvxAsyncCommand SeleccionarInternacionalCommand => _seleccionarInternacionalCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarInternacionalCommand());

    private async Task ExecuteSeleccionarInternacionalCommand()
    {
        try
        {
            CuentaDuplicada = false;
            InternacionalSeleccionado = true;
            CodigoBicVisible = false;
            ResetDatos();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Blanks every field and error. The CuentaAbono, IBAN and CodigoBic setters each run Reset as
    /// well, and AgregarAgenda = false also clears the trust flag through its setter.
    /// </summary>
    private void ResetDatos()
    {
        Nombre = string.Empty;
        Alias = string.Empty;
        CodigoBic = string.Empty;
        CuentaAbono = string.Empty;
        IBAN = string.Empty;
        AgregarAgenda = false;
        AgregarCuentaConfianza = false;
        ErrorBic = string.Empty;
        ErrorCuenta = string.Empty;
        ErrorIban = string.Empty;
        EsErrorCuentaAbono = false;
        EsErrorCuentaAbono = false;
        EsErrorBic = false;
        CodigoBicVisible = false;
    }

    private IMvxAsyncCommand _siguienteCommand;
    /// <summary>
    /// CanExecute is re-evaluated whenever the tab, Nombre, IBAN, CuentaAbono, CodigoBic or
    /// CuentaDuplicada setters call RaiseCanExecuteChanged.
    /// </summary>
    public IMvxAsyncCommand SiguienteCommand => _siguienteCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(), () => CanExecuteSiguienteCommand());

    private async Task ExecuteSiguienteCommand()
    {

        try
        {
            IsBusy = true;

            // Cleared before each attempt so that the outcome of an earlier press does not carry
            // over.
            IsValid = false;
            ErrorCuenta = string.Empty;
            if(NacionalSeleccionado)
            {
                // On the national path, ValidarCuenta builds CuentaSeleccionada when the IBAN is
                // valid, but only a SEPA result closes the page. A valid non-SEPA IBAN leaves the
                // user on this page, and no agenda duplicate check is made on this path.
                IsValid = await ValidarCuenta(IBAN);
                if (!IsValid)
                {
                    ErrorIban = GetLocalizedText("ErrorIban");
                }
                else if (IsValid && CuentaSeleccionada.EsIbanSepa)
                {
                    await _navigationService.Close(this, CuentaSeleccionada);
                }
            }
            else
            {
                // International path: the account is validated on its own first, before any BIC is
                // considered.
                IsValid = await ValidarCuenta(CuentaAbono);
                if (IsValid)
                {
                    // Stops without closing when the account is already in the agenda and the user
                    // asked to add it; ExisteCuentaEnAgenda has then set ErrorCuenta. A duplicate
                    // with AgregarAgenda off still closes, with the error text set.
                    if (ExisteCuentaEnAgenda() && AgregarAgenda)
                        return;

                    await _navigationService.Close(this, CuentaSeleccionada);
                }
                else
                {
                    if(!IsValid)
                        ErrorCuenta = GetLocalizedText("ErrorCuenta");

                    if (CodigoBicVisible)
                    {
                        IsValid = await ValidarBic(CodigoBic);

                        if (!IsValid)
                            ErrorBic = GetLocalizedText("ErrorBIC");
                        else
                        {
                            if (ExisteCuentaEnAgenda() && AgregarAgenda)
                                return;

                            await _navigationService.Close(this, CuentaSeleccionada);

                        }
                    }

                    // Runs whenever this branch did not return, so the BIC field stays visible
                    // after the first failure.
                    CodigoBicVisible = true;
                }
                
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);

        }
        finally
        {
            // The early returns above still pass through finally, so IsBusy is reset on every
            // path.
            IsBusy = false;
        }
    }


    /// <summary>
    /// Requires the beneficiary name plus the account field of the active tab; when neither tab is
    /// set, the international rule applies.
    /// </summary>
    private bool CanExecuteSiguienteCommand()
    {
        if (NacionalSeleccionado)
            return !string.IsNullOrEmpty(Nombre) && !string.IsNullOrEmpty(IBAN) ;
       

        return !string.IsNullOrEmpty(Nombre) && !string.IsNullOrEmpty(CuentaAbono);
    }

    /// <summary>
    /// Sends the upper-cased number to the transfers manager. When it is valid, the method combines
    /// the response's IBAN, country, SEPA flag, bank name and BIC with the user's name, alias and
    /// checkbox choices into CuentaSeleccionada. It returns false on a negative answer or on any
    /// exception, which goes to HandleTalvotixError; a null number throws inside the try and ends
    /// there too.
    /// </summary>
    private async Task<bool> ValidarCuenta(string numero)
    {

        ValidarCuentaResponse response = null;
        try
        {


            response = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().ValidarCuenta(numero.ToUpper());


            IsValid = response.Valido;
            var addAgenda = AgregarAgenda;
            var addConfianza = AgregarCuentaConfianza;

            // A failed validation leaves CuentaSeleccionada as it was.
            if (IsValid)
            {
                ErrorIban = string.Empty;
                // A valid account hides the BIC field, because the BIC now comes from the
                // response.
                CodigoBicVisible = false;
                EsErrorBic = false;

                CuentaItemViewModel cuenta = new CuentaItemViewModel
                {
                    NombreBeneficiario = Nombre,
                    Iban = response?.IBAN,
                    Alias = Alias,
                    PaisDestinatario = response?.Pais,
                    EsIbanSepa = response.EsPaisSEPA,
                    NombreEntidad = response?.NombreEntidad,
                    AgregarAgenda = addAgenda,
                    BIC = response?.BIC,
                    EsCuentaConfianza = addConfianza
                };

                CuentaSeleccionada = cuenta;

                return true;
            }
            else
            {
                // ErrorIban is set even when this method was called for CuentaAbono on the
                // international tab.
                ErrorIban = GetLocalizedText("ErrorIban");
                return false;
            }

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }

        return false;

    }

    /// <summary>
    /// Looks up the upper-cased BIC and returns true in both found cases. It returns false when the
    /// BIC is not found or on an exception. Exceptions are not passed to HandleTalvotixError here;
    /// they only set the BIC error and clear NombreEntidad.
    /// </summary>
    private async Task<bool> ValidarBic(string bic)
    {
        ValidarBicCuentaResponse response = null;

        try
        {
            response = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().ValidarBic(bic.ToUpper());

            if (response.InformacionNoEncontrada)
            {

                ErrorBic = GetLocalizedText("ErrorBIC");
                return false;
            }
            else if (!response.InformacionNoEncontrada && response.IbanDisponible )
            {
                PoblacionDestinatario = response?.Ciudad;
                PaisDestinatario = response?.Pais.ToUpper();

                ErrorBic = string.Empty;
                ErrorCuenta = GetLocalizedText("ElBancoNecesita");
                CuentaSeleccionada = ObtenerCuenta();
                return true;
            }
            else if (!response.InformacionNoEncontrada && !response.IbanDisponible)
            {
                PoblacionDestinatario = response?.Ciudad;
                PaisDestinatario = response?.Pais.ToUpper();
                ErrorBic = string.Empty;
                ErrorCuenta = string.Empty;
                NombreEntidad = response.Banco;
                CuentaSeleccionada = ObtenerCuenta();
                return true;
            }

        }
        catch (Exception ex)
        {
            ErrorBic = GetLocalizedText("ErrorBIC");

            NombreEntidad = string.Empty;
        }


        // Only reached through the catch, because the three branches above cover every combination
        // of the two response flags.
        return false;
    }

    /// <summary>
    /// Builds the international result from the form fields rather than from a service response,
    /// and EsIbanSepa is always false. The entered account goes into Iban, and into NumCuenta only
    /// when a BIC is filled in; with CodigoBic empty, NumCuenta is null.
    /// </summary>
    private CuentaItemViewModel ObtenerCuenta()
    {
        CuentaItemViewModel cuenta = new CuentaItemViewModel
        {
            NombreBeneficiario = Nombre,
            Alias = Alias,
            Iban = CuentaAbono,
            PaisDestinatario = PaisDestinatario,
            EsIbanSepa = false,
            NombreEntidad = NombreEntidad,
            AgregarAgenda = AgregarAgenda,
            EsCuentaConfianza = AgregarCuentaConfianza,
            BIC = CodigoBic,
            PoblacionDestinatario = PoblacionDestinatario,
            NumCuenta = !string.IsNullOrEmpty(CodigoBic) ? CuentaAbono : null
        };

        return cuenta;
    }

    private IMvxAsyncCommand _agregarAgendaCommand;
    public IMvxAsyncCommand AgregarAgendaCommand => _agregarAgendaCommand ??= new MvxAsyncCommand(async () => await ExecuteAgregarAgendaCommand(), () => CanExecuteAgregarAgendaCommand());

    private async Task ExecuteAgregarAgendaCommand()
    {

        try
        {
            // The toggle is refused for an account already in the agenda. The check also writes
            // the duplicate error onto the active tab.
            if(!ExisteCuentaEnAgenda())
                AgregarAgenda = !AgregarAgenda;

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }


    private bool CanExecuteAgregarAgendaCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _agregarCuentaConfianzaCommand;
    public IMvxAsyncCommand AgregarCuentaConfianzaCommand => _agregarCuentaConfianzaCommand ??= new MvxAsyncCommand(async () => await ExecuteAgregarCuentaConfianzaCommand(), () => CanExecuteAgregarCuentaConfianzaCommand());

    private async Task ExecuteAgregarCuentaConfianzaCommand()
    {
        try
        {
            // Same guard as the agenda toggle; turning trust on also turns AgregarAgenda on
            // through its setter.
            if (!ExisteCuentaEnAgenda())
                AgregarCuentaConfianza = !AgregarCuentaConfianza;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }


    private bool CanExecuteAgregarCuentaConfianzaCommand()
    {
        return true;
    }

    /// <summary>
    /// Matches the saved list against both the IBAN and account fields, and against the BIC only
    /// together with the account. It sets CuentaDuplicada and the error for the active tab as side effects; with no
    /// list loaded, the flag keeps its last value.
    /// </summary>
    private bool ExisteCuentaEnAgenda()
    {
        if (_agendaListado != null && _agendaListado.Any())
        {
            CuentaDuplicada = _agendaListado.Any(c => (!string.IsNullOrEmpty(c.Iban) && c.Iban == IBAN) || (!string.IsNullOrEmpty(c.CuentaDestino) && c.CuentaDestino == IBAN) ||
                                                                                                      (!string.IsNullOrEmpty(c.CuentaDestino) && c.CuentaDestino == CuentaAbono) || (!string.IsNullOrEmpty(c.Iban) && c.Iban == CuentaAbono) ||
                                                                                                      (!string.IsNullOrEmpty(c.Bic) && c.Bic == CodigoBic && !string.IsNullOrEmpty(c.CuentaDestino) && c.CuentaDestino == CuentaAbono));
        }

        if (CuentaDuplicada)
        {
            if (NacionalSeleccionado)
                ErrorIban = GetLocalizedText("CuentaDuplicada");
            else
                ErrorCuenta = GetLocalizedText("CuentaDuplicada");

            return true;
        }


        return false;
    }


    private IMvxAsyncCommand _cerrarCommand;
    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

    private async Task ExecuteCerrarCommand()
    {

        try
        {
            // When the user came back from the summary and nothing new has been validated, the
            // original destination is returned so the caller keeps it. Otherwise
            // CuentaSeleccionada is returned, and it may be null.
            if(InputParameter?.DestinoSeleccionado != null && CuentaSeleccionada == null)
                await _navigationService.Close(this, InputParameter?.DestinoSeleccionado);
            else
                await _navigationService.Close(this, CuentaSeleccionada);

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }


    private CuentaItemViewModel _CuentaSeleccionada;
    public CuentaItemViewModel CuentaSeleccionada
    {
        get => _CuentaSeleccionada;

        set => SetProperty(ref _CuentaSeleccionada, value);
    }


    private bool _NacionalSeleccionado;
    public bool NacionalSeleccionado
    {
        get => _NacionalSeleccionado;

        set
        {
            SetProperty(ref _NacionalSeleccionado, value);
            SiguienteCommand.RaiseCanExecuteChanged();

            // Setting one tab to true forces the other to false; that inner false does not recurse
            // back, and setting a tab to false never turns the other on.
            if (value)
            {
                InternacionalSeleccionado = false;
            }
        }
    }

    private bool _InternacionalSeleccionado;
    public bool InternacionalSeleccionado
    {
        get => _InternacionalSeleccionado;

        set
        {
            SetProperty(ref _InternacionalSeleccionado, value);
            SiguienteCommand.RaiseCanExecuteChanged();

            if (value)
            {
                NacionalSeleccionado = false;
            }
        }
    }

    private string _Nombre;
    public string Nombre
    {
        get => _Nombre;

        set
        {
            SetProperty(ref _Nombre, value);
            SiguienteCommand.RaiseCanExecuteChanged();
        }
    }

    private string _Alias;
    public string Alias
    {
        get => _Alias;

        set
        {
            SetProperty(ref _Alias, value);
        }
    }

    private string _IBAN;
    public string IBAN
    {
        get => _IBAN;

        set
        {
            SetProperty(ref _IBAN, value);
            // Every assignment, even of the same value, runs Reset and wipes the errors, the
            // duplicate flag and the agenda and trust choices.
            Reset();

            SiguienteCommand.RaiseCanExecuteChanged();
        }
    }

    private string _CuentaAbono;
    public string CuentaAbono
    {
        get => _CuentaAbono;

        set
        {
            SetProperty(ref _CuentaAbono, value);
            // Same as IBAN: any edit to the account clears errors and the checkbox choices.
            Reset();
            SiguienteCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Chained assignments run right to left, so AgregarAgenda is cleared first, and its setter
    /// already turns the trust flag off.
    /// </summary>
    public void Reset()
    {
        ErrorIban = ErrorCuenta = ErrorBic = string.Empty;
        EsErrorIban = EsErrorCuentaAbono = EsErrorBic = false;
        AgregarCuentaConfianza = AgregarAgenda = false;
        CuentaDuplicada = false;
    }
    private string _CodigoBic;
    public string CodigoBic
    {
        get => _CodigoBic;

        set
        {
            SetProperty(ref _CodigoBic, value);
            // Editing the BIC also runs Reset, which is why a second Siguiente press after typing
            // a BIC starts without the previous errors.
            Reset();
            SiguienteCommand.RaiseCanExecuteChanged();
        }
    }

    private bool _CodigoBicVisible;
    public bool CodigoBicVisible
    {
        get => _CodigoBicVisible;

        set => SetProperty(ref _CodigoBicVisible, value);
    }



    private bool _AgregarAgenda;
    public bool AgregarAgenda
    {
        get => _AgregarAgenda;
        set
        {
            SetProperty(ref _AgregarAgenda, value);

            // Keeps the rule that a trusted account is also added to the agenda: unchecking the
            // agenda unchecks trust.
            if (!value)
                AgregarCuentaConfianza = false;
        }
    }

    private bool _AgregarCuentaConfianza;
    public bool AgregarCuentaConfianza
    {
        get => _AgregarCuentaConfianza;
        set
        {
            SetProperty(ref _AgregarCuentaConfianza, value);

            // Checking trust checks the agenda; unchecking trust leaves the agenda as it is.
            if (value)
                AgregarAgenda = value;
        }
    }

    private string _ErrorIban;
    public string ErrorIban
    {
        get => _ErrorIban;
        set
        {
            SetProperty(ref _ErrorIban, value);

            // EsErrorIban mirrors whether ErrorIban has text; ErrorCuenta and ErrorBic follow the
            // same pattern with their own flags.
            if (!string.IsNullOrEmpty(value))
            {

                EsErrorIban = true;
            }

            else
                EsErrorIban = false;
        }
    }

    private bool _EsErrorIban;
    public bool EsErrorIban
    {
        get => _EsErrorIban;

        set => SetProperty(ref _EsErrorIban, value);
    }


    private string _ErrorCuenta;
    public string ErrorCuenta
    {
        get => _ErrorCuenta;
        set
        {
            SetProperty(ref _ErrorCuenta, value);

            if (!string.IsNullOrEmpty(value))
            {

                EsErrorCuentaAbono = true;
            }

            else
                EsErrorCuentaAbono = false;
        }
    }

    private bool _EsErrorCuentaAbono;
    public bool EsErrorCuentaAbono
    {
        get => _EsErrorCuentaAbono;

        set => SetProperty(ref _EsErrorCuentaAbono, value);
    }

    private string _ErrorBic;

    public string ErrorBic
    {
        get => _ErrorBic;
        set
        {
            SetProperty(ref _ErrorBic, value);

            if (!string.IsNullOrEmpty(value))
            {

                EsErrorBic = true;
            }

            else
                EsErrorBic = false;
        }
    }

    private bool _EsErrorBic;
    public bool EsErrorBic
    {
        get => _EsErrorBic;

        set => SetProperty(ref _EsErrorBic, value);

    }

    /// <summary>
    /// Holds the latest validation outcome; both ValidarCuenta and ExecuteSiguienteCommand write
    /// it.
    /// </summary>
    private bool _IsValid;
    public bool IsValid
    {
        get => _IsValid;

        set => SetProperty(ref _IsValid, value);
    }

    private string _NombreEntidad;
    public string NombreEntidad
    {
        get => _NombreEntidad;

        set => SetProperty(ref _NombreEntidad, value);
    }

    /// <summary>
    /// Set only from a BIC lookup and read by ObtenerCuenta; ValidarCuenta takes the country
    /// straight from its response instead.
    /// </summary>
    private string _PaisDestinatario;
    public string PaisDestinatario
    {
        get => _PaisDestinatario;

        set => SetProperty(ref _PaisDestinatario, value);
    }
    private string _PoblacionDestinatario;
    public string PoblacionDestinatario
    {
        get => _PoblacionDestinatario;

        set => SetProperty(ref _PoblacionDestinatario, value);
    }

    /// <summary>
    /// Set by ExisteCuentaEnAgenda and cleared by Reset and the tab commands;
    /// CanExecuteSiguienteCommand does not read it.
    /// </summary>
    private bool _CuentaDuplicada;
    public bool CuentaDuplicada
    {
        get => _CuentaDuplicada;

        set
        {
            SetProperty(ref _CuentaDuplicada, value);
            SiguienteCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Chooses the result the same way as CerrarCommand, and returns the Close outcome to the
    /// caller of the cancel request.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        if (InputParameter?.DestinoSeleccionado != null && CuentaSeleccionada == null)
            return await _navigationService.Close(this, InputParameter?.DestinoSeleccionado);
        else
            return await _navigationService.Close(this, CuentaSeleccionada);
    }
}
