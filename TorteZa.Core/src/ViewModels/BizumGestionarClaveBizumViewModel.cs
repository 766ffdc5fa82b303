/*
 * Runs the first step of the Bizum key change, where the user types a new PIN twice.
 * ContinuarCommand is enabled only when both entries are the same four digits, and it opens the
 * signing step with the PIN in its arguments. Every change to Pin or ConfirmarPin raises the
 * command's can-execute again, so the bound button follows the input. IrAInicioCommand leaves the
 * flow through RootViewPresentationHint.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class
    BizumGestionarClaveBizumViewModel : BaseReturnableWizardViewModel<BizumGestionarClaveBizumViewModelArgs>
{
    private IMvxCommand visualizarClavePinCommand;

    private bool clavePinVisible;

    private IMvxCommand visualizarConfirmarClavePinCommand;

    private bool confirmarClavePinVisible;
    private IMvxAsyncCommand _ContinuarCommand;
    private IMvxAsyncCommand _irAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Both fields start as empty strings rather than null, so the Length checks in
    /// CanExecuteContinuarCommand work before anything is typed.
    /// </summary>
    private string _pin = string.Empty;
    private string _confirmarPin = string.Empty;

    public BizumGestionarClaveBizumViewModel()
    {
    }

    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation");
        }
        finally { IsBusy = false; }
    }

    //Pin que introduce el usuario
    public string Pin
    {
        get => _pin;
        set
        {
            SetProperty(ref _pin, value);
            // The can-execute event is raised after every set, even when SetProperty found no
            // change.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    //Confirmacion del Pin que introduce el usuario
    public string ConfirmarPin
    {
        get => _confirmarPin;
        set
        {
            SetProperty(ref _confirmarPin, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxCommand VisualizarClavePinCommand => visualizarClavePinCommand ??
                                                    (visualizarClavePinCommand =
                                                        new MvxCommand(ExecuteVisualizarClavePinCommand));

    private void ExecuteVisualizarClavePinCommand()
    {
        ClavePinVisible = !ClavePinVisible;
    }

    public bool ClavePinVisible
    {
        get => clavePinVisible;
        set => SetProperty(ref clavePinVisible, value);
    }

    public IMvxCommand VisualizarConfirmarClavePinCommand => visualizarConfirmarClavePinCommand ??
                                                             (visualizarConfirmarClavePinCommand =
                                                                 new MvxCommand(
                                                                     ExecuteVisualizarConfirmarClavePinCommand));

    private void ExecuteVisualizarConfirmarClavePinCommand()
    {
        ConfirmarClavePinVisible = !ConfirmarClavePinVisible;
    }

    public bool ConfirmarClavePinVisible
    {
        get => confirmarClavePinVisible;
        set => SetProperty(ref confirmarClavePinVisible, value);
    }

    public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteContinuarCommand(); },
        () => CanExecuteContinuarCommand());

    /// <summary>
    /// The command does not check the PIN again; it relies on CanExecuteContinuarCommand and
    /// forwards only Pin, because ConfirmarPin has already been checked equal.
    /// </summary>
    private async Task ExecuteContinuarCommand()
    {
        try
        {
            var nextArgs = new BizumGestionarClaveBizumFirmaViewModelArgs()
            {
                Pin = Pin
            };
            await _navigationService.Navigate<BizumGestionarClaveBizumFirmaViewModel,
                BizumGestionarClaveBizumFirmaViewModelArgs>(nextArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
        }
    }

    /// <summary>
    /// "1234" and "1234" pass; "1234" and "1243" fail on equality; "12a4" fails the digit check.
    /// char.IsDigit accepts any Unicode decimal digit, not only 0-9.
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        return Pin.Length == 4 &&
               ConfirmarPin.Length == 4 &&
               Pin == ConfirmarPin &&
               Pin.ToCharArray().All(x => char.IsDigit(x));
    }

    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteIrAInicioCommand(); },
        () => CanExecuteIrAInicioCommand());

    private async Task ExecuteIrAInicioCommand()
    {
        try
        {
            // RootViewPresentationHint returns to the root view, abandoning the flow.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
		}
    }

    private bool CanExecuteIrAInicioCommand() => true;
}
