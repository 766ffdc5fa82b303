/*
 * Shows the error screen of the home insurance simulation. Initialize only sets the localized
 * title. IniciarCommand restarts the simulation at the welcome step and carries the analytics
 * context (Flat) along. VolverAInicioCommand returns to the root view. Back navigation runs the
 * same handler, so leaving this screen never goes back to an earlier wizard step.
 */
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class SimulacionHogarErrorViewModelArgs : BaseViewModelArgs
{
    public SimulacionHogarErrorViewModelArgs()
    {
    }
}

public class SimulacionHogarErrorViewModel : BaseReturnableWizardViewModel<SimulacionHogarErrorViewModelArgs>
{
    private IMvxAsyncCommand _IniciarCommand;
    private IMvxAsyncCommand _volverAInicioCommand;
    /// <summary>
    /// Marks this screen as a checkpoint, so the wizard does not return to it.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public SimulacionHogarErrorViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            this.IsBusy = true;
            Title = GetLocalizedText("Title");
        }
        catch (Exception ex)
        {
            // Passes true here, while the command handlers below pass false.
            await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    public IMvxAsyncCommand IniciarCommand => _IniciarCommand ?? (_IniciarCommand = new MvxAsyncCommand(async () => await ExecuteIniciarCommand(), () => CanExecuteIniciarCommand()));
    private async Task ExecuteIniciarCommand()
    {
        try
        {
            // Flat is forwarded as is. It is null when there is no input parameter.
            await _navigationService.Navigate<SimulacionHogarWelcomeViewModel, SimulacionHogarWelcomeViewModelArgs>(new SimulacionHogarWelcomeViewModelArgs { Flat = this.InputParameter?.Flat });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
    }
    private bool CanExecuteIniciarCommand()
    {
        return true;
    }

    public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // Resets the navigation stack to the root view instead of popping one screen.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
    }
    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }


    /// <summary>
    /// Back is redirected to the root view rather than to the previous step.
    /// </summary>
    public override Task OnBackNavigation()
    {
        return this.ExecuteVolverAInicioCommand();
    }
}
