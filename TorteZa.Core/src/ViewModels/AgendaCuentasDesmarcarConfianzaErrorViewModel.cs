/*
 * Error step that the signature screen opens when starting or finishing the server operation
 * returns an error flag. It only sets a localized title and offers two exits. Accepting changes
 * presentation with a RootViewPresentationHint, and the other command navigates to
 * AgendaCuentasViewModel. Back navigation runs the accept command.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Has no members; the signature screen navigates here without passing any arguments.
/// </summary>
public class AgendaCuentasDesmarcarConfianzaErrorViewModelArgs : BaseViewModelArgs
{
}

public class AgendaCuentasDesmarcarConfianzaErrorViewModel :
    BaseReturnableWizardViewModel<AgendaCuentasDesmarcarConfianzaErrorViewModelArgs>
{
    #region Propertys

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    #endregion

    #region Constructor

    public AgendaCuentasDesmarcarConfianzaErrorViewModel()
    {
    }

    #endregion

    #region Initialize
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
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

    #endregion

    #region Commands

    #region Aceptar

    private IMvxAsyncCommand _AceptarCommand;

    public IMvxAsyncCommand AceptarCommand
    {
        get
        {
            _AceptarCommand =
                _AceptarCommand ?? new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), CanExecuteAceptarCommand);
            return _AceptarCommand;
        }
    }

    private async Task ExecuteAceptarCommand()
    {
        try
        {
            // Uses the same hint as the confirmation screen's cancel command, so success and
            // failure leave the flow the same way.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteAceptarCommand()
    {
        return true;
    }

    #endregion

    #region VolverAgendaCuentas

    private IMvxAsyncCommand _VolverAgendaCuentasCommand;

    public IMvxAsyncCommand VolverAgendaCuentasCommand
    {
        get
        {
            _VolverAgendaCuentasCommand =
                _VolverAgendaCuentasCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(), CanExecuteVolverAgendaCuentasCommand);
            return _VolverAgendaCuentasCommand;
        }
    }

    private async Task ExecuteVolverAgendaCuentasCommand()
    {
        try
        {
            // Plain forward navigation without arguments, as in the confirmation screen.
            await _navigationService.Navigate<AgendaCuentasViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteVolverAgendaCuentasCommand()
    {
        return true;
    }

    /// <summary>
    /// Routes back navigation to AceptarCommand rather than to VolverAgendaCuentasCommand.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await AceptarCommand.ExecuteAsync();
    }
    #endregion

    #endregion
}
