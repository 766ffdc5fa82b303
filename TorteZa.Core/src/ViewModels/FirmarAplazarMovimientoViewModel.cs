/*
 * Signing step for deferring a single movement. It sets its localized title and relies on the
 * shared signing base class. After signing completes, it navigates to the movement summary screen
 * with an empty argument.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class FirmarAplazarMovimientoViewModelArg : FirmarAplazarOperacionBaseViewModelArg { }

public class FirmarAplazarMovimientoViewModel
    : FirmarAplazarOperacionBaseViewModel<FirmarAplazarMovimientoViewModelArg>
{
    public FirmarAplazarMovimientoViewModel() { }

    public override Task Initialize()
    {
        Title = GetLocalizedText("Title");
        return base.Initialize();
    }

    protected override async Task OnExecuteFirmarCommandCompleted()
    {
        var args = new ResumenAplazarMovimientoViewModelArg()
        {
        };
        // This is the hand-off from signing to the summary.
        await _navigationService.Navigate<ResumenAplazarMovimientoViewModel, ResumenAplazarMovimientoViewModelArg>(args);
    }
}
