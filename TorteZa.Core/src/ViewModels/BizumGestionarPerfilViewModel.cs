/*
 * First step of managing the Bizum profile. It loads the user's Bizum accounts, drops those whose
 * number matches the pattern below, and lets the user pick one before moving to the signature
 * step. Initialize shows the profile's mobile number, loads the accounts and records an audit
 * event. When no account remains it shows an alert and closes. CuentaOrigen is set to the initial
 * selection, and Continuar is enabled only once the selected IBAN differs from it. Continuing
 * passes the selected account to BizumGestionarPerfilFirmaViewModel.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using System.Text.RegularExpressions;

namespace TorteZa.Core.ViewModels;
using MvvmCross.Commands;

public class BizumGestionarPerfilViewModelArgs : BaseViewModelArgs
{
}

public class BizumGestionarPerfilViewModel
    : BaseReturnableWizardViewModel<BizumGestionarPerfilViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    private List<CuentaBizumItemViewModel> cuentas;
    /// <summary>
    /// Anchored at the start: ten digits followed by "07". For example, "123456789007..." matches,
    /// and MappingCuentas drops that account.
    /// </summary>
    private readonly Regex _regexCuentasPatrimoniales = new Regex("^\\d{10}07");

    public BizumGestionarPerfilViewModel() { }
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            TelefonoAsociado = App.Usuario.PerfilBizum.Movil;
            await LoadCuentas();
            Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.BizumGestionarPerfilViewModel));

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

    private async Task LoadCuentas()
    {
        var bizzumManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
        cuentas = MappingCuentas(await bizzumManager.ObtenerCuentasBizum());
        // MappingCuentas never returns null, so only an empty list triggers this branch. That
        // happens when the source is null or empty, or when every account was filtered out.
        if (cuentas == null || cuentas?.Count == 0)
        {
            await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar esta operación", "", "Ok");
            await _navigationService.Close(this);
        }
        else
        {
            // The picker is offered only when there is more than one account, and
            // MostrarCuentasBizumCommand's can-execute follows this flag.
            CuentasBizumDesplegableVisible = cuentas != null && cuentas.Count > 1;
            // Prefers the account whose IBAN equals the profile's current account and otherwise
            // takes the first one. CuentaOrigen is set to the same account, which keeps Continuar
            // disabled until a different account is chosen.
            CuentaSeleccionada = cuentas?.Where(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario?.Iban).FirstOrDefault() ?? cuentas?.FirstOrDefault();
            CuentaOrigen = cuentaSeleccionada;
        }
    }

    public List<CuentaBizumItemViewModel> MappingCuentas(List<CuentaBizum> cuentaBizum)
    {
        var response = new List<CuentaBizumItemViewModel>();
        if (cuentaBizum != null && cuentaBizum.Any())
        {
            foreach (var cuenta in cuentaBizum)
            {
                var match = _regexCuentasPatrimoniales.Match(cuenta.Numero);
                if (!match.Success)
                {
                    var item = new CuentaBizumItemViewModel
                    {
                        // Cuenta
                        Alias = cuenta.Alias,
                        CodigoMoneda = cuenta.CodigoMoneda,
                        Iban = cuenta.Iban,
                        NumCuenta = cuenta.Numero,
                        SaldoCapital = new(cuenta.SaldoCapital, cuenta.CodigoMoneda),
                        Disponible = new(cuenta.Disponible, cuenta.CodigoMoneda),
                        DisponibleStr = GetLocalizedText("Disponible"),
                        FechaApertura = cuenta.Fecha,
                        EsConsultable = cuenta.EsConsultable,
                        EsOperable = cuenta.EsOperable,
                        ImporteDiscreto = $"**** {cuenta.CodigoMoneda}",
                    
                    };
                    response.Add(item);
                }
            }
        }
        return response;
    }
    private string _telefonoAsociado;

    public string TelefonoAsociado
    {
        get => _telefonoAsociado;
        set => SetProperty(ref _telefonoAsociado, value);
    }

    private CuentaBizumItemViewModel cuentaSeleccionada;
    public CuentaBizumItemViewModel CuentaSeleccionada
    {
        get => cuentaSeleccionada;
        set
        {
            SetProperty(ref cuentaSeleccionada, value);
            // Continuar's can-execute depends on the selection, so it is re-evaluated on every
            // change.
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private bool _CuentasBizumDesplegableVisible;
    public bool CuentasBizumDesplegableVisible { get => _CuentasBizumDesplegableVisible; set { SetProperty(ref _CuentasBizumDesplegableVisible, value); MostrarCuentasBizumCommand?.RaiseCanExecuteChanged(); } }

    private IMvxAsyncCommand _mostrarCuentasBizumCommand;
    public IMvxAsyncCommand MostrarCuentasBizumCommand
    {
        get
        {
            _mostrarCuentasBizumCommand = _mostrarCuentasBizumCommand ?? new MvxAsyncCommand(async () => await ExecuteMostrarCuentasBizumCommand(), () => CanExecuteMostrarCuentasBizumCommand(), false);
            return _mostrarCuentasBizumCommand;
        }
    }
    private async Task ExecuteMostrarCuentasBizumCommand()
    {
        try
        {
            // include the last selected into the param
            foreach (var item in cuentas)
            {
                // Marks only the currently selected account, matched by account number, so the
                // picker opens with it highlighted.
                item.IsSelected = item.NumCuenta == CuentaSeleccionada.NumCuenta;
            }
            var param = new BizumAltaSeleccionarCuentaViewModelArgs
            {
                Cuentas = cuentas
            };
            var selectedItem = await _navigationService.Navigate<BizumAltaSeleccionarCuentaViewModel, BizumAltaSeleccionarCuentaViewModelArgs, CuentaBizumItemViewModel>(param);

            // A null result, as when the picker is dismissed, or the same account number keeps the
            // current selection.
            if (selectedItem != null
                && selectedItem.NumCuenta != CuentaSeleccionada.NumCuenta)
            {
                CuentaSeleccionada = selectedItem;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteMostrarCuentasBizumCommand()
    {
        return CuentasBizumDesplegableVisible;
    }

    private CuentaBizumItemViewModel _CuentaOrigen;
    public CuentaBizumItemViewModel CuentaOrigen
    {
        get => _CuentaOrigen;
        set
        {
            SetProperty(ref _CuentaOrigen, value);
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }
    #region Comando Continuar

    private IMvxAsyncCommand _ContinuarCommand;
    public IMvxAsyncCommand ContinuarCommand
    {
        get
        {
            _ContinuarCommand = _ContinuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand(), false);
            return _ContinuarCommand;
        }
    }

    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;
            // A non-operable account shows an alert and stays on this screen; the finally block
            // still clears IsBusy.
            if (!CuentaSeleccionada.EsOperable)
            {
                await _navigationService.ShowAlertDialogAsync("La cuenta seleccionada no es operable", "", "Ok");
                return;
            }
            var param = new BizumGestionarPerfilFirmaViewModelArgs
            {
                CuentaOrigen = CuentaSeleccionada
            };
            await _navigationService.Navigate<BizumGestionarPerfilFirmaViewModel, BizumGestionarPerfilFirmaViewModelArgs>(param);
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
    private bool CanExecuteContinuarCommand()
    {
        // Enabled only when an account is selected and its IBAN differs from CuentaOrigen. For
        // example, with initial IBAN A in both, it is disabled; selecting B enables it; choosing A
        // again disables it.
        return CuentaSeleccionada is not null && CuentaOrigen?.Iban != cuentaSeleccionada?.Iban;
    }
    #endregion
    #region Override
    public override async Task<bool> OnCancelRequested()
    {
        // Cancelling closes this view model directly and returns the result of the close.
        return await _navigationService.Close(this);
    }

    public override async Task OnBackNavigation()
    {
        // Back navigation also just closes this view model.
        await _navigationService.Close(this);
    }
    #endregion
}
