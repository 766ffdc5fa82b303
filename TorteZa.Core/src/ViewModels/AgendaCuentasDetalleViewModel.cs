/*
 * Shows one address-book account entry as read-only detail and offers actions on it. Initialize
 * copies the incoming AgendaCuentasProductViewModel into bindable properties once. The copy
 * commands read those properties. The edit, delete, mark-trusted and unmark-trusted commands read
 * CuentaAgenda from InputParameter again and navigate to a separate view model with it. Iban and
 * NumeroCuenta are filled exclusively of each other, and their setters refresh the matching copy
 * command's CanExecute. MostrarMenuCommand shows the menu briefly, and back navigation closes this
 * view model without a result.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Refit;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation argument holding the account whose details are shown. Initialize reads it through
/// null-conditional access, so a missing argument or account leaves the text fields null.
/// </summary>
public class AgendaCuentasDetalleViewModelArgs : BaseViewModelArgs
{
    public AgendaCuentasProductViewModel Cuenta { get; set; }
}

public class AgendaCuentasDetalleViewModel : BaseReturnableWizardViewModel<AgendaCuentasDetalleViewModelArgs>
{
    #region Campos

    private bool _esCuentaConfianza;
    private string _titular;
    private string _alias;
    private string _Iban;
    private string _NumeroCuenta;
    private string _tipoCuenta;
    private string _UltimaActualizacion;
    private IMvxAsyncCommand _copiarIbanCommand;
    private IMvxAsyncCommand _copiarNumeroCuentaCommand;
    private IMvxAsyncCommand _editarEntradaCommand;
    private IMvxAsyncCommand _eliminarEntradaCommand;
    private bool _marcarEntradaConfianzaVisible;
    private IMvxAsyncCommand _MarcarEntradaConfianzaCommand;
    private IMvxAsyncCommand _DesmarcarEntradaConfianzaCommand;
    private bool _menuVisible;
    private IMvxAsyncCommand _mostrarMenuCommand;

    #endregion Campos

    #region Propiedades

    /// <summary>
    /// Wizard flags for this screen: it is not a non-returnable checkpoint, it does not cancel with
    /// the cross, and it uses only the back arrow.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => false;

    public override bool UsarSoloFlechaAtras => true;

    #endregion Propiedades

    #region Constructors

    public AgendaCuentasDetalleViewModel()
    {
    }

    #endregion Constructors

    #region Metodos Overrided

    /// <summary>
    /// Initialize view model
    /// </summary>
    public override async Task Initialize()
    {
        // The base initialization is awaited before InputParameter is read below.
        await base.Initialize();

        try
        {
            // IsBusy covers the whole mapping and is cleared in finally, even when an exception is
            // handled.
            IsBusy = true;

            Title = GetLocalizedText("Title");

            Titular = InputParameter?.Cuenta?.Nombre;
            Alias = InputParameter?.Cuenta?.AliasStr;
            // Example: EsCuentaConfianza true gives the "CuentaConfianza" text. False, or no
            // account at all, gives the "Cuenta" text.
            TipoCuenta = InputParameter?.Cuenta?.EsCuentaConfianza == true ? GetLocalizedText("CuentaConfianza") : GetLocalizedText("Cuenta");
            EsCuentaConfianza = InputParameter?.Cuenta?.EsCuentaConfianza == true;

            UltimaActualizacion = InputParameter?.Cuenta?.CuentaAgenda?.FechaUltimaModificacion;

            // Example: a SEPA entry that is not trusted shows the mark option. A SEPA entry that
            // is already trusted, or any non-SEPA entry, hides it.
            MarcarEntradaConfianzaVisible = InputParameter?.Cuenta?.CuentaAgenda?.EsIbanSepa == true && !EsCuentaConfianza;

            // SEPA entries fill only Iban, and all others fill only NumeroCuenta. The other field
            // stays null, so at most one copy command can become executable.
            if (InputParameter?.Cuenta?.CuentaAgenda?.EsIbanSepa == true)
            {
                Iban = InputParameter?.Cuenta?.CuentaAgenda.IBAN;
            }
            else
            {
                NumeroCuenta = InputParameter?.Cuenta?.CuentaAgenda?.NumeroCuenta;
            }
        }
        catch (Exception exception)
        {
            // Mapping errors go to the shared handler with true as the second argument, unlike the
            // command handlers below.
            await HandleTalvotixError(exception, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion Metodos Overrided

    #region Propiedades

    public bool EsCuentaConfianza
    {
        get => _esCuentaConfianza;
        set => SetProperty(ref _esCuentaConfianza, value);
    }

    public string Titular
    {
        get => _titular;
        set => SetProperty(ref _titular, value);
    }

    public string Alias
    {
        get => _alias;
        set => SetProperty(ref _alias, value);
    }

    /// <summary>
    /// The setter raises CanExecuteChanged after storing the value, so the copy button enables once
    /// Initialize assigns a non-empty IBAN. Reading CopiarIbanCommand here also creates the command
    /// if it does not exist yet.
    /// </summary>
    public string Iban
    {
        get => _Iban;
        set
        {
            SetProperty(ref _Iban, value);
            CopiarIbanCommand.RaiseCanExecuteChanged();
        }
    }

    public string NumeroCuenta
    {
        get => _NumeroCuenta;

        set
        {
            SetProperty(ref _NumeroCuenta, value);
            CopiarNumeroCuentaCommand.RaiseCanExecuteChanged();
        }
    }

    public string TipoCuenta
    {
        get => _tipoCuenta;
        set => SetProperty(ref _tipoCuenta, value);
    }

    public string UltimaActualizacion
    {
        get => _UltimaActualizacion;
        set => SetProperty(ref _UltimaActualizacion, value);
    }

    /// <summary>
    /// The command is created lazily on first access and reused. Its CanExecute is re-evaluated
    /// only when the Iban setter raises the change.
    /// </summary>
    public IMvxAsyncCommand CopiarIbanCommand =>
        _copiarIbanCommand ??= new MvxAsyncCommand(
            async () => await ExecuteCopiarIbanCommand(),
            CanExecuteCopiarIbanCommand);

    private async Task ExecuteCopiarIbanCommand()
    {
        try
        {
            // The ?? "" fallback keeps a non-null string going to the clipboard even if the
            // command runs while Iban is null.
            await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(Iban ?? "");
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    /// <summary>
    /// Any non-empty Iban enables copying, and null or "" disables it.
    /// </summary>
    private bool CanExecuteCopiarIbanCommand() => !string.IsNullOrEmpty(Iban);

    public IMvxAsyncCommand CopiarNumeroCuentaCommand =>
        _copiarNumeroCuentaCommand ??= new MvxAsyncCommand(
            async () => await ExecuteCopiarNumeroCuentaCommand(),
            CanExecuteCopiarNumeroCuentaCommand);

    /// <summary>
    /// Mirrors the IBAN copy but uses the account number, which only non-SEPA entries set.
    /// </summary>
    private async Task ExecuteCopiarNumeroCuentaCommand()
    {
        try
        {
            await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(NumeroCuenta ?? "");
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    private bool CanExecuteCopiarNumeroCuentaCommand() => !string.IsNullOrEmpty(NumeroCuenta);

    /// <summary>
    /// Edit, delete, mark and unmark all pass the raw CuentaAgenda to the next screen, not the
    /// wrapping product view model.
    /// </summary>
    public IMvxAsyncCommand EditarEntradaCommand =>
        _editarEntradaCommand ??= new MvxAsyncCommand(
            async () => await ExecuteEditarEntradaCommand(),
            CanExecuteEditarEntradaCommand);

    private async Task ExecuteEditarEntradaCommand()
    {
        try
        {
            var popUpOpcionesLColumViewModelArgs = new AgendaCuentasEditarViewModelArgs()
            {
                Cuenta = InputParameter?.Cuenta?.CuentaAgenda
            };

            // The navigation is awaited, but no result is read from it, so this screen's fields
            // are not refreshed here.
            await _navigationService.Navigate<AgendaCuentasEditarViewModel, AgendaCuentasEditarViewModelArgs>(popUpOpcionesLColumViewModelArgs);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    /// <summary>
    /// Edit and delete are always executable. Nothing in this class disables them.
    /// </summary>
    private bool CanExecuteEditarEntradaCommand() => true;

    public IMvxAsyncCommand EliminarEntradaCommand =>
        _eliminarEntradaCommand ??= new MvxAsyncCommand(
            async () => await ExecuteEliminarEntradaCommand(),
            CanExecuteEliminarEntradaCommand);

    private async Task ExecuteEliminarEntradaCommand()
    {
        try
        {
            var popUpOpcionesLColumViewModelArgs = new AgendaCuentasEliminarViewModelArgs()
            {
                Cuenta = InputParameter?.Cuenta?.CuentaAgenda
            };

            await _navigationService.Navigate<AgendaCuentasEliminarViewModel, AgendaCuentasEliminarViewModelArgs>(popUpOpcionesLColumViewModelArgs);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    private bool CanExecuteEliminarEntradaCommand() => true;

    /// <summary>
    /// Set once in Initialize. The mark command itself always allows execution, so this flag is the
    /// only gate on showing the option.
    /// </summary>
    public bool MarcarEntradaConfianzaVisible
    {
        get => _marcarEntradaConfianzaVisible;
        set => SetProperty(ref _marcarEntradaConfianzaVisible, value);
    }

    public IMvxAsyncCommand MarcarEntradaConfianzaCommand =>
        _MarcarEntradaConfianzaCommand ??= new MvxAsyncCommand(
            async () => await ExecuteMarcarEntradaConfianzaCommand(),
            CanExecuteMarcarEntradaConfianzaCommand);

    private async Task ExecuteMarcarEntradaConfianzaCommand()
    {
        try
        {
            // IsBusy stays true while the trusted-marking screen is navigated to. It is reset in
            // finally after Navigate returns or fails.
            IsBusy = true;

            var popUpMarcarEntradaConfianzaViewModelArgs = new AgendaCuentasMarcarConfianzaDetalleViewModelArgs()
            {
                Cuenta = InputParameter?.Cuenta.CuentaAgenda
            };

            await _navigationService.Navigate<AgendaCuentasMarcarConfianzaDetalleViewModel, AgendaCuentasMarcarConfianzaDetalleViewModelArgs>(popUpMarcarEntradaConfianzaViewModelArgs);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteMarcarEntradaConfianzaCommand() => true;

    public IMvxAsyncCommand DesmarcarEntradaConfianzaCommand =>
        _DesmarcarEntradaConfianzaCommand ??= new MvxAsyncCommand(
            async () => await ExecuteDesmarcarEntradaConfianzaCommand(),
            CanExecuteDesmarcarEntradaConfianzaCommand);

    private async Task ExecuteDesmarcarEntradaConfianzaCommand()
    {
        try
        {
            // Same busy handling as marking: IsBusy is set before navigation and cleared in
            // finally.
            IsBusy = true;

            var popUpDesmarcarEntradaConfianzaViewModelArgs = new AgendaCuentasDesmarcarConfianzaDetalleViewModelArgs()
            {
                Cuenta = InputParameter?.Cuenta.CuentaAgenda
            };

            await _navigationService.Navigate<AgendaCuentasDesmarcarConfianzaDetalleViewModel, AgendaCuentasDesmarcarConfianzaDetalleViewModelArgs>(popUpDesmarcarEntradaConfianzaViewModelArgs);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteDesmarcarEntradaConfianzaCommand() => true;

    public bool MenuVisible
    {
        get => _menuVisible;
        set => SetProperty(ref _menuVisible, value);
    }

    /// <summary>
    /// The method group is passed without a CanExecute delegate, so the command is always
    /// executable.
    /// </summary>
    public IMvxAsyncCommand MostrarMenuCommand => _mostrarMenuCommand ??= new MvxAsyncCommand(ExecuteMostrarMenuCommand);

    private async Task ExecuteMostrarMenuCommand()
    {
        try
        {
            // Each run toggles the menu, waits 3000 ms, then forces it hidden. Example: tap at 0 s
            // shows the menu, tap at 1 s hides it, tap at 2 s shows it again. The first run then
            // hides it at 3 s, after only 1 s of showing.
            MenuVisible = !MenuVisible;

            await Task.Delay(3000);
            MenuVisible = false;
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    #endregion Propiedades

    #region Metodos

    /// <summary>
    /// Función para navegar hacia atrás
    /// </summary>
    public override async Task OnBackNavigation()
        => await _navigationService.Close(this);

    #endregion Metodos
}
