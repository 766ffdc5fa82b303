/*
 * Deferral step for a single movement. Most of the behaviour comes from the shared deferral base
 * class. Once confirmation completes, it navigates to the signing screen with an argument object
 * that has no properties set.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class AplazarMovimientoViewModelArg : AplazarOperacionBaseViewModelArg { }

public class AplazarMovimientoViewModel
    : AplazarOperacionBaseViewModel<AplazarMovimientoViewModelArg>
{
    public AplazarMovimientoViewModel(IAplazarOperacionManager aplazarOperacionManager)
        : base(aplazarOperacionManager)
    { }

    public override async Task Initialize()
    {
        // The localized title is assigned before the base initialization runs.
        Title = GetLocalizedText("Title");
        await base.Initialize();
    }

    protected override async Task OnExecuteConfirmarCommandCompleted()
    {
        var args = new FirmarAplazarMovimientoViewModelArg
        {
        };

        // Runs only after the base class reports that confirmation has completed, which moves the
        // flow on to signing.
        await _navigationService.Navigate<FirmarAplazarMovimientoViewModel, FirmarAplazarMovimientoViewModelArg>(args);
    }
}
