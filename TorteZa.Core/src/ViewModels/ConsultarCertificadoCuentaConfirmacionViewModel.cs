/*
 * Drives a confirmation screen for a certificate request. On start it builds the title from the
 * certificate type passed in. Its close and back commands both end the flow by issuing the same
 * root presentation change. Failures in any of these steps go to the shared error handler, and the
 * busy flag is cleared in a finally block during start-up.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels;

public class ConsultarCertificadoCuentaConfirmacionViewModelArgs : BaseViewModelArgs
{
    public string TipoCertificado { get; set; }
}
public class ConsultarCertificadoCuentaConfirmacionViewModel : BaseReturnableWizardViewModel<ConsultarCertificadoCuentaConfirmacionViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;

    public ConsultarCertificadoCuentaConfirmacionViewModel()
    {

    }
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            // A non-empty type is inserted into the localized "ConfirmacionTitle" format string,
            // so a type of "X" yields that template with "X" filled in; a null args object or an
            // empty type falls back to the "Descripcion" text.
            Title = !string.IsNullOrEmpty(InputParameter?.TipoCertificado) ? string.Format(GetLocalizedText("ConfirmacionTitle"), InputParameter?.TipoCertificado) : GetLocalizedText("Descripcion");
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

    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
    private IMvxAsyncCommand _cerrarCommand;

    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
           async () => await ExecuteVolverCommand(),
           () => CanExecuteVolverCommand()
       ));
    private IMvxAsyncCommand _volverCommand;
    private async Task ExecuteVolverCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    /// <summary>
    /// Back is always allowed; returning true keeps the command enabled at all times.
    /// </summary>
    private bool CanExecuteVolverCommand()
    {
        return true;
    }
}
