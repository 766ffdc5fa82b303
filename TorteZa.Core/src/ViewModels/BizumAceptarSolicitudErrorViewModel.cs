using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BizumAceptarSolicitudErrorViewModelArgs : BaseViewModelArgs
{
    //ENTRADA DE PARAMETROS A LA PANTALLA QUE SE INICIARÁ AL HACER NAVEGACIÓN
    public string MensajeError { get; set; }
}

/// <summary>
/// ViewModel de la pantalla de error de aceptación de una solicitud recibida de Bizum
/// </summary>
public class BizumAceptarSolicitudErrorViewModel : BaseReturnableWizardViewModel<BizumAceptarSolicitudErrorViewModelArgs>
{
    #region AtributosCommands
    private IMvxAsyncCommand _irAInicioCommand;
        #endregion

    /// <summary>
    /// Marked as a non-returnable checkpoint, so the error screen is a dead end that leads only to
    /// home.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public BizumAceptarSolicitudErrorViewModel()
    {

    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            //ACTIVIDAD DE LA PANTALLA SI SE NECESITA
            IsBusy = true;

            //INICIALIZAR ATRIBUTOS
            Title = GetLocalizedText("Title"); //resx
        }
        catch (Exception e)
        {
            // Only the title is loaded here. A failure is reported with true, as on the other
            // screens.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            //ACTIVIDAD DE LA PANTALLA SI SE NECESITA
            IsBusy = false;
        }
    }

    #region Properties

    #endregion

    #region Commands
    /// <summary>
    /// Ir a Inicio.
    /// </summary>
    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), CanExecuteIrAInicioCommand, false));

    /// <summary>
    /// Ir a Inicio.    
    /// </summary>
    private async Task ExecuteIrAInicioCommand()
    {
        try
        {
            await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteIrAInicioCommand()
    {
        return true;
    }

    /// <summary>
    /// Going back runs the home command instead of returning to the signing step.
    /// </summary>
    public override Task OnBackNavigation()
    {
        return this.IrAInicioCommand.ExecuteAsync();
    }
    /// <summary>
    /// The close button also goes to the root view and returns the result of that change.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
    }
    #endregion
}
