using System;
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Shortcut with a string parameter and a bool result.
/// </summary>
public abstract class BaseReturnableWizardViewModel : BaseReturnableWizardViewModel<string, bool>
{
}

public abstract class BaseReturnableWizardViewModel<TParameter> : BaseReturnableWizardViewModel<TParameter, bool>
{
}

/// <summary>
/// Base class for VM that implement the difference between return and cance
/// </summary>
public abstract class BaseReturnableWizardViewModel<TParameter, TResult> : BaseWizardViewModel<TParameter, TResult>, IBaseReturnableWizardViewModel
{
    /// <summary>
    /// It returns true for nonreturnable checkpoints, which means it should act as a cancel.
    /// </summary>
    protected abstract bool IsNonReturnableCheckpoint { get; }

    /// <summary>
    /// Actions to be done when back navigation is requested
    /// </summary>
    public override async Task OnBackNavigation()
    {
        // At a checkpoint that cannot be returned to, back behaves as cancel instead of closing
        // only this step.
        if (IsNonReturnableCheckpoint)
        {
            await OnCancelRequested();
        }
        else
        {
            // Otherwise closes just this step and returns to the previous one.
            await _navigationService.Close(this);
        }
    }
}
