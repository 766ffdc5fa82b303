/*
 * Wizard view models build on the base view model. The non-generic variant fixes the parameter to
 * string, and both shorter variants fix the result to bool. Initialization runs the base setup
 * first and then sets the bottom toolbar from an overridable flag. Back navigation is routed into
 * the cancel flow. That flow asks the user through a localized confirmation dialog and only then
 * asks navigation to close the wizard.
 */
namespace TorteZa.Core.ViewModels;

using System.Threading.Tasks;
using TorteZa.Core.Presenters;

public class BaseWizardViewModel
    : BaseWizardViewModel<string, bool>
{
}

/// <summary>
/// ViewModel para wizards con transiciones compartidas entre páginas.
/// </summary>
/// <typeparam name="TParameter"></typeparam>
public class BaseWizardViewModel<TParameter>
    : BaseWizardViewModel<TParameter, bool>
{
}

/// <summary>
/// ViewModel para wizards que soporta ChangePresentation en BackRequested.
/// </summary>
public class BaseWizardViewModel<TParameter, TResult>
    : BaseViewModel<TParameter, TResult>, IBaseWizardViewModel
{
    public virtual bool UsarAspaParaCancelar => false;

    public virtual bool OcultarToolbarInferior => true;

    public virtual bool UsarSoloFlechaAtras => false;

    public virtual bool EliminarAspaCancelar => false;

    public override async Task Initialize()
    {
        await base.Initialize();
        // The flag is negated because the command takes visibility. With the default true, false
        // is passed and the bottom toolbar is hidden.
        SetToolbarInferiorVisibilityCommand.Execute(!OcultarToolbarInferior);
    }

    public override void ViewAppearing() => base.ViewAppearing();

    public virtual async Task<bool> OnCancelRequested()
    {
        var title = GetLocalizedSharedText("WizardCancelTitle");
        var message = GetLocalizedSharedText("WizardCancelMessage");
        var yesText = GetLocalizedSharedText("WizardCancelYes");
        var noText = GetLocalizedSharedText("WizardCancelNo");

        bool userWantsToExit = await _navigationService.ShowConfirmationDialogAsync(
            message,
            title,
            yesText,
            noText,
            null,
            ConfirmationButtonStyle.Azul,
            ConfirmationButtonStyle.Blanco,
            false,
            false,
            false,
            false,
            TextMensajeAligment.Left);

        // Thanks to the short-circuit, ChangePresentation is called only after the user confirms.
        // The result is true only when the user confirms and closing also succeeds.
        return userWantsToExit
            && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
    }

    /// <summary>
    /// Going back never navigates directly; it always goes through the cancel confirmation, and the
    /// returned bool is discarded.
    /// </summary>
    public override async Task OnBackNavigation() => await OnCancelRequested();

    protected virtual async Task<bool> RequestCancelConfirmationFromUser(
        string message,
        string title,
        string okText,
        string cancelText)
    {
        return await _navigationService.ShowConfirmationCustomDialogAsync(
            message,
            title,
            okText,
            cancelText,
            false,
            false);
    }
}
