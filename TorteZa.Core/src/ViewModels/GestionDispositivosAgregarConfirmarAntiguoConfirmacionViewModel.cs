/*
 * Shows the result screen of a wizard step, choosing success or error texts from the incoming
 * arguments and recording a matching analytics state. Initialize must run first: it copies EsError
 * from InputParameter, and that flag enables either the back-to-start command or the help and
 * add-device commands, never both sets at once. CerrarCommand and VolverAInicioCommand request the
 * same root presentation change, while the other two navigate forward. Exceptions from setup and
 * from every command go to HandleTalvotixError.
 */
using MvvmCross.Commands;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels;

public class GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModelArgs>
{
    /// <summary>
    /// Overridden to true for this result screen; what the flag changes is decided by the base
    /// wizard class.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;

    /// <summary>
    /// Backing field for EsError; it stays false until Initialize copies the argument's value.
    /// </summary>
    private bool _esError;
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            // The finally block clears IsBusy even when a text lookup or tracking call throws.
            IsBusy = true;

            Title = GetLocalizedText("Title");
            // Assigned through the property rather than the field so that the three dependent
            // commands re-evaluate CanExecute.
            EsError = InputParameter.EsError;

            // Configuramos los mensajes en función de si es éxito o error
            if (InputParameter.EsError)
            {
                TituloMensaje = GetLocalizedText("TituloError");
                InstruccionesMensaje = GetLocalizedText("InstruccionesError");
                BotonStr = GetLocalizedText("Anadir");
                // The localized error title doubles as the analytics error detail, so rewording
                // that text changes the tracked value.
                RegistrarError(TituloMensaje);
            }
            else
            {
                TituloMensaje = GetLocalizedText("TituloExito");
                InstruccionesMensaje = GetLocalizedText("InstruccionesExito");
                BotonStr = GetLocalizedText("VolverInicio");
                // Only the success branch records the completed step; the error branch sends no
                // step or status.
                RegistrarOk();
            }
        }
        catch (Exception error)
        {
            // Called with default arguments here, while the command handlers pass false as the
            // second argument.
            await HandleTalvotixError(error);
        }
        finally
        {
            IsBusy = false;
        }
    }

    // Propiedad para la visibilidad del título del error
    public bool EsError
    {
        get => _esError;
        set
        {
            // The SetProperty result is ignored, so CanExecuteChanged is raised on every
            // assignment, even when the value is unchanged.
            SetProperty(ref _esError, value);
            // Al cambiar el estado, nos aseguramos de que la botonera global re-evalúe los comandos
            AnadirDispositivoCommand.RaiseCanExecuteChanged();
            VolverAInicioCommand.RaiseCanExecuteChanged();
            NecesitoAyudaCommand.RaiseCanExecuteChanged();
        }
    }

    private string _tituloMensaje = string.Empty;
    public string TituloMensaje
    {
        get => _tituloMensaje;
        set => SetProperty(ref _tituloMensaje, value);
    }

    private string _instruccionesMensaje = string.Empty;
    public string InstruccionesMensaje
    {
        get => _instruccionesMensaje;
        set => SetProperty(ref _instruccionesMensaje, value);
    }

    private IMvxAsyncCommand? _cerrarCommand;
    public IMvxAsyncCommand CerrarCommand
    {
        // Created lazily on first access and reused afterwards.
        get =>
            _cerrarCommand ??
            (_cerrarCommand = new MvxAsyncCommand(
                async () => await ExecuteCerrarCommand()));
    }

    private async Task ExecuteCerrarCommand()
    {
        try
        {
            // Has no CanExecute predicate, so unlike VolverAInicioCommand it can run in both the
            // success and the error state.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception error)
        {
            await HandleTalvotixError(error, false);
        }
    }

    private IMvxAsyncCommand? _volverAInicioCommand;
    public IMvxAsyncCommand VolverAInicioCommand
    {
        get =>
            _volverAInicioCommand ??
            (_volverAInicioCommand = new MvxAsyncCommand(
                async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception error)
        {
            await HandleTalvotixError(error, false);
        }
    }

    /// <summary>
    /// Enabled only on success, the exact opposite of the help and add-device commands.
    /// </summary>
    private bool CanExecuteVolverAInicioCommand() => !EsError;

    private IMvxAsyncCommand? _necesitoAyudaCommand;
    public IMvxAsyncCommand NecesitoAyudaCommand
    {
        get =>
            _necesitoAyudaCommand ??
            (_necesitoAyudaCommand = new MvxAsyncCommand(
                async () => await ExecuteNecesitoAyudaCommand(), () => CanExecuteNecesitoAyudaCommand()));
    }

    private async Task ExecuteNecesitoAyudaCommand()
    {
        try
        {
            await _navigationService.Navigate<GestionDispositivosAgregarNecesitoAyudaViewModel>();
        }
        catch (Exception error)
        {
            await HandleTalvotixError(error, false);
        }
    }

    /// <summary>
    /// Help is offered only when the step ended in error.
    /// </summary>
    private bool CanExecuteNecesitoAyudaCommand() => EsError;

    /// <summary>
    /// Unlike the other text fields, this one has no initializer and is null until Initialize sets
    /// it.
    /// </summary>
    private string botonStr;
    public string BotonStr
    {
        get => botonStr;
        set => SetProperty(ref botonStr, value);
    }

    private IMvxAsyncCommand _anadirDispositivoCommand;
    public IMvxAsyncCommand AnadirDispositivoCommand
    {
        get =>
            _anadirDispositivoCommand ??
            (_anadirDispositivoCommand = new MvxAsyncCommand(
                async () => await ExecuteAnadirDispositivoCommand(), () => CanExecuteAnadirDispositivoCommand()));
    }

    private async Task ExecuteAnadirDispositivoCommand()
    {
        try
        {
            // Navegamos a la pantalla de inicio de alta de nuevo dispositivo
            await _navigationService.Navigate<GestionDispositivosAgregarDispositivoViewModel>();
        }
        catch (Exception error)
        {
            await HandleTalvotixError(error, false);
        }
    }

    /// <summary>
    /// Same condition as the help command, so both buttons switch together when EsError changes.
    /// </summary>
    private bool CanExecuteAnadirDispositivoCommand() => EsError;

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void RegistrarOk()
    {
        // Success data layer: step "6", status "completado", and event 13 carrying the transaction
        // id. Origin and ids are read null-safely, so a missing Flat sends nulls instead of
        // throwing.
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()

                //subsecciones
                .WithSubsections("control dispositivos", "alta nuevo dispositivo", "6 operacion ok", "", "", "")

                //producto
                .WithProductType("control dispositivos")

                //paso
                .WithProcessStep("6")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta nuevo dispositivo")
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)

                .WithTransactionID(InputParameter?.Flat?.TransactionId)

                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
    }

    private void RegistrarError(string error)
    {
        // Error data layer: the error text fills the fourth subsection and is prefixed into the
        // page content type, so a title "X" gives "error:X"; no step, status or event is set.
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()

                //subsecciones
                .WithSubsections("control dispositivos", "alta nuevo dispositivo", "error", error, "", "")

                //producto
                .WithProductType("control dispositivos")

                .WithPageContentType("error:" + error)
                .WithProcessType("operativa cliente")
                .WithProcessName("alta nuevo dispositivo")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)

                .WithTransactionID(InputParameter?.Flat?.TransactionId)

                .Build());
    }
}
